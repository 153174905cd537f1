// Stands in for Xamarin.Essentials Permissions: each permission is denied until requested; the user then grants it.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Permissions
    {
        private static readonly Dictionary<Type, PermissionStatus> Statuses = new Dictionary<Type, PermissionStatus>();

        /// <summary>What the user answers to a request; the host may make the user refuse.</summary>
        public static PermissionStatus UserAnswer { get; set; } = PermissionStatus.Granted;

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
                    return Task.FromResult(Statuses.TryGetValue(GetType(), out var status) ? status : PermissionStatus.Denied);
                }
            }

            public virtual Task<PermissionStatus> RequestAsync()
            {
                lock (Statuses)
                {
                    if (!Statuses.TryGetValue(GetType(), out var status) || status != PermissionStatus.Granted)
                    {
                        status = UserAnswer;
                        Statuses[GetType()] = status;
                    }
                    return Task.FromResult(status);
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
