// Stands in for the tracker host's COM helpers.
using System.Dynamic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Finkit.ManicTime.Common.Win32.COM
{
    public static class MarshalEx
    {
        /// <summary>
        /// The ProgID that the last call asked for.
        /// </summary>
        public static string? LastProgId { get; private set; }

        /// <summary>
        /// This machine has no COM, so no program is ever registered under a ProgID: fails with
        /// MK_E_UNAVAILABLE, as the system does when none runs.
        /// </summary>
        public static object GetActiveObject(string progId)
        {
            LastProgId = progId;
            throw new COMException(progId + " is not running.", unchecked((int)0x800401E3));
        }
    }

    public static class ReflectionDynamicWrapperExtension
    {
        /// <summary>
        /// Member reads on the result get the named property of the object through reflection.
        /// </summary>
        public static dynamic GetReflectionDynamicWrapper(this object target)
        {
            return new ReflectionDynamicWrapper(target);
        }

        private class ReflectionDynamicWrapper : DynamicObject
        {
            private readonly object target;

            public ReflectionDynamicWrapper(object target)
            {
                this.target = target;
            }

            public override bool TryGetMember(GetMemberBinder binder, out object? result)
            {
                result = target.GetType().InvokeMember(binder.Name, BindingFlags.GetProperty, null, target, null);
                return true;
            }
        }
    }
}
