using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("EdgeApp")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("EdgeApp")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]
// VersionInfo は Major.Minor.Revision を表示する (Constant.APP_VERSION: V0.9.0)
[assembly: AssemblyVersion("0.9.0.0")]
[assembly: AssemblyFileVersion("0.9.0.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("EdgeApp.Tests")]
