// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Common), written from the product's calls.
using System;

namespace VALRELIO.Runtime.Common
{
    /// <summary>Business exception carrying an error code ("000003$EXIST_SAME_DEPT_NAME") and its message parameters.</summary>
    public abstract class VALRELIOBizException : Exception
    {
        internal readonly string ErrorCode;
        internal readonly object[] Parameters;

        protected VALRELIOBizException(string errorCode, object[] parameters)
        {
            ErrorCode = errorCode;
            Parameters = parameters;
        }

        protected abstract string ErrorCodePrefix { get; }

        public abstract string AssemblyName { get; set; }

        public abstract string ResourceName { get; set; }

        public override string Message
        {
            get
            {
                string text = ErrorCodePrefix + ":" + ErrorCode;
                if (Parameters != null && Parameters.Length > 0)
                    text += " (" + string.Join(", ", Array.ConvertAll(Parameters, p => Convert.ToString(p))) + ")";
                return text;
            }
        }
    }
}
