/*
 * Reads a property value by name from any object, following dotted paths through nested objects.
 */
using System;
using System.Reflection;

namespace BankCalculator.API.Common
{
    internal static class Reflection
    {
        public static object GetPropertyValue(object source, string propertyName)
        {
            if (source == null)
                throw new ArgumentException("Value cannot be null.", nameof(source));
            if (propertyName == null)
                throw new ArgumentException("Value cannot be null.", nameof(propertyName));

            // Splits at the first dot only and recurses: for "Fees.AtmFee" it reads Fees from
            // source, then AtmFee from that result. A missing final property gives null, but a
            // null value partway along reaches the null-source check and throws ArgumentException.
            if (propertyName.Contains('.'))
            {
                var properties = propertyName.Split(new[] { '.' }, 2);
                return GetPropertyValue(GetPropertyValue(source, properties[0]), properties[1]);
            }
            else
            {
                var property = source.GetType().GetProperty(propertyName);
                return property == null ? null : property.GetValue(source, null);
            }
        }
    }
}
