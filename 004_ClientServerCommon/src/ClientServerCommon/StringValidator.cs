/*
 * Checks user names, union names, passwords and e-mail addresses, returning 0 when the text
 * passes, 1 when it is null or its length is out of range, and 2 when a character pattern rejects
 * it. These are the same numbers as UserNameResult. Passwords get only the length test.
 */
using System.Text.RegularExpressions;

namespace ClientServerCommon
{
    public class StringValidator
    {
        public enum UserNameResult { VALID = 0, TOO_LONG = 1, INVALID = 2 }

        /// <summary>
        /// The length test runs before the pattern, so a two-character name returns 1, not 2, even
        /// though the result named TOO_LONG is 1.
        /// </summary>
        public static int validUserName(string userName)
        {
            if (userName == null ||
                userName.Length < 3 ||
                16 < userName.Length)
            {
                return 1;
            }

            // 只允许“字母(大小写)/数字/_/-/.”
            Regex r = new Regex(@"^[0-9a-zA-Z-_.]{3,16}$");
            if (!r.IsMatch(userName))
            {
                return 2;
            }

            return 0;
        }

        public static int validUnionName(string unionName)
        {
            int min = 2;
            int max = 20;
            if (unionName == null ||
                unionName.Length < min ||
                max < unionName.Length)
            {
                return 1;
            }

            // 只允许“字母/数字/_”
            Regex r = new Regex(@"^[\w]{2,20}$");
            // In .NET regular expressions \w matches Unicode letters and digits as well as ASCII
            // ones, so a name made of Chinese characters also passes here.
            if (!r.IsMatch(unionName))
            {
                return 2;
            }

            return 0;
        }

        /// <summary>
        /// Only the length is checked, 6 to 32 characters inclusive, and any characters are
        /// accepted.
        /// </summary>
        public static int validPassword(string password)
        {
            if (password == null ||
                password.Length < 6 || 
                32 < password.Length)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// There is no lower length bound, so the empty string reaches the regex and returns 2
        /// because it contains no '@'.
        /// </summary>
        public static int validEmail(string email)
        {
            if (email == null ||
                64 < email.Length)
            {
                return 1;
            }

            // 只允许有一个'@'
            Regex r = new Regex(@"^[^@]*@[^@]*$");
            // Either side of the '@' may be empty, so the single character "@" returns 0.
            if(!r.IsMatch(email))
            {
                return 2;
            }

            return 0;
        }
    }
}
