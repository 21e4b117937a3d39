/*
 * Attribute carrying one integer, set by the constructor and read back through MaximumLength.
 */
using System;

namespace BELNOLIO.Adk.Models
{
    internal class AdminLengthAttribute : Attribute
    {
        private int v;

        public int MaximumLength { get { return this.v; } }

        public AdminLengthAttribute(int v)
        {
            this.v = v;
        }
    }
}
