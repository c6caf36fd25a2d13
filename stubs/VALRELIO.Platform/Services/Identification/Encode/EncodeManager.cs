// Stand-in for the VALRELIO platform (VALRELIO.Services.Identification.Encode), written from the product's calls.
// Password encoding: the host may replace the list; by default F_PASSWORD and F_PWD_MD5 are the MD5 hex, F_PWD_SHA1 the SHA-1 hex,
// of password + parameters + salt (the product reads all three columns).
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace VALRELIO.Services.Identification.Encode
{
    public static class EncodeManager
    {
        /// <summary>Configured password fields and their encoders.</summary>
        public static List<PasswordFieldEncodeConfig> PasswordFieldEncodeConfig { get; set; } = new List<PasswordFieldEncodeConfig>
        {
            new PasswordFieldEncodeConfig { PasswordFieldName = "F_PASSWORD", Encoder = new Md5PasswordEncoder() },
            new PasswordFieldEncodeConfig { PasswordFieldName = "F_PWD_MD5", Encoder = new Md5PasswordEncoder() },
            new PasswordFieldEncodeConfig { PasswordFieldName = "F_PWD_SHA1", Encoder = new Md5PasswordEncoder { Sha1 = true } }
        };
    }

    public interface IPasswordEncoder
    {
        string EncodePassword(string password, List<string> parameters, string salt);
    }

    public class PasswordFieldEncodeConfig
    {
        public PasswordFieldEncodeConfig() { ParametersSourceConfig = new List<ParametersSourceField>(); }

        /// <summary>Column the encoded password goes to ("F_PASSWORD", "F_PWD_MD5", "F_PWD_SHA1").</summary>
        public string PasswordFieldName { get; set; }

        public IPasswordEncoder Encoder { get; set; }

        /// <summary>User fields whose values feed the encoder.</summary>
        public List<ParametersSourceField> ParametersSourceConfig { get; set; }
    }

    public class ParametersSourceField
    {
        public string TableName { get; set; }
        public string FieldName { get; set; }
    }

    internal sealed class Md5PasswordEncoder : IPasswordEncoder
    {
        internal bool Sha1;

        public string EncodePassword(string password, List<string> parameters, string salt)
        {
            var text = new StringBuilder(password ?? "");
            if (parameters != null) foreach (string p in parameters) text.Append(p);
            text.Append(salt ?? "");
            using (HashAlgorithm md5 = Sha1 ? (HashAlgorithm)SHA1.Create() : MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text.ToString()))) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
