// Stand-in for the Excel.exe program (Excel is a host program, not available here): the report setting dialog
// starts "Excel.exe" with a template path to edit its layout. This one only says which file it was given.
using System;

namespace ExcelAutomation
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            Console.WriteLine("Excel stand-in: " + string.Join(" ", args));
            return 0;
        }
    }
}
