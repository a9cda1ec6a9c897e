using System;

namespace DataIntegration
{
    /// <summary>
    ///     Used to mark a Property of a ModelEntity as not persistent
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class NotMapped : Attribute
    {
    }
}
