// The host side of the Android stand-in (the Forms platform, Essentials' Platform and the device) reaches its internals.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Xamarin.Forms.Platform.Android")]
[assembly: InternalsVisibleTo("Xamarin.Essentials")]
[assembly: InternalsVisibleTo("AndroidDevice")]
