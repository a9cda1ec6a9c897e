/*
 * Method-only attribute taking an optional export name and calling convention; shorter
 * constructors chain toward the two-argument one.
 */
using System;
using System.Runtime.InteropServices;

[AttributeUsage(AttributeTargets.Method)]
public class ETExportDllAttribute : Attribute
{
    /// <summary>
    /// Defaults to StdCall when only a name is given.
    /// </summary>
    public ETExportDllAttribute(string exportName) : this(exportName, CallingConvention.StdCall)
    {
    }

    /// <summary>
    /// Chains through the one-argument constructor, so the name is null and the convention StdCall.
    /// </summary>
    public ETExportDllAttribute() : this(null)
    {
    }

    public ETExportDllAttribute(string exportName, CallingConvention CallingConvention)
    {
    }
}
