// The device host reads the shown pages, renderers and dialogs.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("AndroidDevice")]
