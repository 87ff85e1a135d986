using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.

[assembly: AssemblyTitle("FileFilterBuilder")]
[assembly: AssemblyDescription("An Elegant Way To Construct File Filters And Extend The OpenFileDialog / SaveFileDialog Capabilities")]
[assembly: AssemblyConfiguration("")]

[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("FileFilterBuilder")]
[assembly: AssemblyCopyright("Copyright ©  2015 Pat Sample (pat.sample@mail.example)")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// The following GUID is for the ID of the typelib if this project is exposed to COM

[assembly: Guid("d24bb8d4-5e97-4107-8e66-3633e284f25a")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//

[assembly: AssemblyVersion("1.25.0.0")]
[assembly: AssemblyFileVersion("1.25.0.0")]
