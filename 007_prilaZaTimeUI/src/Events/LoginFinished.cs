/*
 * Describes how a login ended: same user, another user or cancelled. Because the constructor is
 * private, instances come only from the three static properties. Each of those properties builds a
 * new object on every access, so compare Result rather than references.
 */
namespace prilaZa.Time.UI.Events
{
    public enum LoginResult
    {
        SameUser, OtherUser, Cancelled
    }

    public class LoginFinished
    {
        private LoginFinished(LoginResult result) { Result = result; }

        public LoginResult Result { get; }

        public static LoginFinished SameUser => new LoginFinished(LoginResult.SameUser);
        public static LoginFinished OtherUser => new LoginFinished(LoginResult.OtherUser);
        public static LoginFinished Cancelled => new LoginFinished(LoginResult.Cancelled);

        public class LoginCancelled
        {
        }

        public class SameUserLoggedIn
        {
        }

        public class OtherUserLoggedIn
        {
        }
    }
}
