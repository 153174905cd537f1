// Stands in for Xamarin.Essentials Permissions: each permission is denied until requested; the user then grants it.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Permissions
    {
        private static readonly Dictionary<Type, PermissionStatus> Statuses = new Dictionary<Type, PermissionStatus>();

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
        {
            return new TPermission().CheckStatusAsync();
        }

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
        {
            return new TPermission().RequestAsync();
        }

        public abstract class BasePermission
        {
            public virtual Task<PermissionStatus> CheckStatusAsync()
            {
                lock (Statuses)
                {
                    // Unrequested reads Denied here; Xamarin.Essentials asks the platform for the
                    // real status.
                    return Task.FromResult(Statuses.TryGetValue(GetType(), out var status) ? status : PermissionStatus.Denied);
                }
            }

            public virtual Task<PermissionStatus> RequestAsync()
            {
                lock (Statuses)
                {
                    // Requests are granted with no prompt; Xamarin.Essentials shows one, which the
                    // user may deny.
                    Statuses[GetType()] = PermissionStatus.Granted;
                    return Task.FromResult(PermissionStatus.Granted);
                }
            }
        }

        public class Camera : BasePermission
        {
        }

        public class Phone : BasePermission
        {
        }

        public class StorageRead : BasePermission
        {
        }
    }

    public enum PermissionStatus
    {
        Unknown = 0,
        Denied = 1,
        Disabled = 2,
        Granted = 3,
        Restricted = 4
    }
}
