using System.Runtime.CompilerServices;

// The SDK's Xamarin front (PendoSDKXamarin's Android build) calls AlsatoXamarinInternal.
[assembly: InternalsVisibleTo("PendoSDKXamarin")]
