// Stand-in for ABP's Volo.Abp.Data package, which no registry serves here.
using System;

namespace Volo.Abp.Data;

/// <summary>
/// Names the entry under ConnectionStrings that a context connects with.
/// </summary>
public class ConnectionStringNameAttribute : Attribute
{
    public string Name { get; }

    public ConnectionStringNameAttribute(string name)
    {
        Name = name;
    }
}
