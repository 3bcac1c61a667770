using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("NewInfoCenterApp")]
[assembly: AssemblyProduct("NewInfoCenterApp")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: ComVisible(false)]
[assembly: Guid("6f1d3c52-8a4e-4b0f-9d27-3e5b8c1a7f40")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("NewInfoCenterApp.Tests")]
