using System;

namespace Valbetra.Uvc.Mobile.Policy
{
    public class Account
    {
        private readonly string nm;
        private readonly string pw;
        private readonly Roles rl;

        /// <summary>
        /// Name must be non-null and non-empty; password may be null or empty.
        /// </summary>
        public Account(string name, string password, Roles role)
        {
            if (name == null)
            {
                throw new ArgumentNullException(nameof(name));
            }
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("Argument 'name' is empty");
            }
            nm = name;
            pw = password;
            rl = role;
        }

        public string Name { get { return nm; } }
        public Roles Role { get { return rl; } }

        /// <summary>
        /// Name comparison is ordinal and case-sensitive. An account with no password accepts any
        /// password for the matching name.
        /// </summary>
        public bool Check(string name, string password)
        {
            if (Name != name)
            {
                return false;
            }

            if (string.IsNullOrEmpty(pw))
            {
                return true;
            }
            return pw == password;
        }
    }
}
