using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("文件中心")]
[assembly: AssemblyProduct("FileCenterManager")]
[assembly: ComVisible(true)]
[assembly: AssemblyVersion("1.0.6.5")]
[assembly: AssemblyFileVersion("1.0.6.5")]
