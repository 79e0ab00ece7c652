/*
 * Declares an attribute that marks a class or struct with two byte positions, stored as given
 * without any check, and not inherited by subclasses.
 */
using System;

namespace WinLohnBrowser
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
    class EncryptionAttribute : Attribute
    {
        public int BytePosFrom;
        public int BytePosTo;

        public EncryptionAttribute(int bytePosFrom, int bytePosTo)
        {
            this.BytePosFrom = bytePosFrom;
            this.BytePosTo = bytePosTo;
        }
    }
}
