using System;
using System.Reflection;

namespace IWRegister.Units
{
    /// <summary>
    /// The IWRegister unit: routines shared by the design-time property editors in namespace
    /// IWRegister.
    /// </summary>
    public sealed class IWRegister
    {

        /// <summary>
        /// The value of the property named APropName of AInstance, found by name with case ignored
        /// (the editors name it in a string, e.g. "DataSource"). The most derived declaration wins
        /// where a class hides an inherited property of that name. A nil AInstance, an empty name,
        /// or a name that no readable, non-indexed property of AInstance has gives nil.
        /// </summary>
        public static object GetPropertyValue(object AInstance, string APropName)
        {
            if (AInstance == null || string.IsNullOrEmpty(APropName))
            {
                return null;
            }
            for (Type LType = AInstance.GetType(); LType != null; LType = LType.BaseType)
            {
                foreach (PropertyInfo LProp in LType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    if (string.Equals(LProp.Name, APropName, StringComparison.OrdinalIgnoreCase)
                        && LProp.CanRead && LProp.GetIndexParameters().Length == 0)
                    {
                        return LProp.GetValue(AInstance, null);
                    }
                }
            }
            return null;
        }
    }
}
