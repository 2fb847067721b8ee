using System.Reflection;

[assembly: AssemblyVersion("3.0.3.0")]
