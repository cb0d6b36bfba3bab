// Stand-in for the host program's plug-in interface (MainFormWithIterface), which cannot be had here.
namespace MainFormWithIterface
{
    using System;
    using System.Collections.Generic;

    public interface IDrawMethod
    {
        (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
    }
}
