/*
 * Throws when argument checks fail. AgainstNull and AgainstNullOrEmpty throw the standard argument
 * exceptions naming the parameter. Against returns a Condition whose With throws an exception type
 * chosen by the caller.
 */
using System;

namespace DorbeVex.Common
{
    /// <summary>
    /// Argument and state checks that throw when they fail.
    /// </summary>
    public static class Guard
    {
        public static void AgainstNull<T>(T value, string name)
        {
            // For a non-nullable value type T this comparison is always false, so the method never
            // throws.
            if (value == null)
                throw new ArgumentNullException(name);
        }

        public static void AgainstNullOrEmpty(string value, string name)
        {
            if (string.IsNullOrEmpty(value))
                throw new ArgumentException("Value cannot be null or empty.", name);
        }

        /// <summary>
        /// Guard.Against(condition).With&lt;TException&gt;(message) throws TException with the
        /// message when the condition holds.
        /// </summary>
        public static Condition Against(bool condition)
        {
            return new Condition(condition);
        }

        public struct Condition
        {
            private readonly bool holds;

            internal Condition(bool holds)
            {
                this.holds = holds;
            }

            public void With<TException>(string message) where TException : Exception
            {
                // TException is built by reflection with one string argument; a type without such
                // a constructor makes Activator throw instead. A default Condition has holds false
                // and never throws.
                if (holds)
                    throw (TException)Activator.CreateInstance(typeof(TException), message);
            }
        }
    }
}
