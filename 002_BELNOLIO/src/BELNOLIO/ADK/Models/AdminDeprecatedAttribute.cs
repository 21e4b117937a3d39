/*
 * Attribute that keeps the two integers given to its constructor in private fields.
 */
using System;

namespace BELNOLIO.Adk.Models
{
    internal class AdminDeprecatedAttribute : Attribute
    {
        private int v1;
        private int v2;

        public AdminDeprecatedAttribute(int v1, int v2)
        {
            this.v1 = v1;
            this.v2 = v2;
        }
    }
}
