/*
 * Holds one user's name, password and role and checks login credentials against them; the name
 * must be non-null and non-empty when the account is created.
 */
using System;

namespace Valbetra.Uvc.Mobile.Policy
{
    public class Account
    {
        private readonly string name;
        private readonly string password;
        private readonly Roles role;

        public Account(string name, string password, Roles role)
        {
            if (name == null)
            {
                throw new ArgumentNullException(nameof(name));
            }
            // Null was rejected above, so only an empty name reaches this check.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("Argument 'name' is empty");
            }
            this.name = name;
            this.password = password;
            this.role = role;
        }

        public string Name { get { return name; } }
        public Roles Role { get { return role; } }

        public bool Check(string name, string password)
        {
            if (Name != name)
            {
                return false;
            }

            // A null or empty stored password lets any password pass once the name matches
            // exactly.
            if (string.IsNullOrEmpty(this.password))
            {
                return true;
            }
            return this.password == password;
        }
    }
}
