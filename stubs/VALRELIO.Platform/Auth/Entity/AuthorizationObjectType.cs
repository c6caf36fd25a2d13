// Stand-in for the VALRELIO platform (VALRELIO.Auth.Entity), written from the product's calls.
namespace VALRELIO.Auth.Entity
{
    /// <summary>Kind of object an authorization rule points at.</summary>
    public enum AuthorizationObjectType
    {
        User, Dept, Post, Right
    }
}
