/*
 * Builds a URL in one StringBuilder, path before query: Action and WithId append path segments,
 * the WithParam family appends escaped name=value pairs, and each public step returns the same
 * instance so calls chain. The _hasParameters flag marks that a query has begun; it chooses '?' or
 * '&' for the next pair and makes Action and WithId throw once set. WithPopulatedProperties reads
 * an object's set properties by reflection and passes them to WithParam sorted by name. ToString
 * or the implicit string conversion yields the text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using velnovio.Infrastructure.Common.Standard.Constants;
using velnovio.Infrastructure.Common.Standard.Helpers;

namespace velnovio.Infrastructure.Common.Standard.Api
{
    public sealed class UrlBuilder
    {
        /// <summary>
        /// Set once the text holds a '?', either from the constructor's url or from the first pair
        /// actually written, and never cleared.
        /// </summary>
        private bool _hasParameters;
        private readonly StringBuilder _builder;

        private bool EndsWithSlash
        {
            get { return _builder.Length > 0 && _builder[_builder.Length - 1] == '/'; }
        }

        public UrlBuilder()
            : this(string.Empty)
        {
        }

        public UrlBuilder(Uri uri)
            : this(uri.ToString())
        {
        }

        /// <summary>
        /// A url such as "api/items?x=1" already counts as having parameters, so Action and WithId
        /// then throw and the next pair gets '&amp;'; a null or empty url starts empty.
        /// </summary>
        public UrlBuilder(string url)
        {
            _builder = new StringBuilder(url);
            // ReSharper disable once PossibleNullReferenceException
            _hasParameters = !string.IsNullOrEmpty(url) && url.Contains("?");
        }

        public UrlBuilder EnsureSlash()
        {
            if (!EndsWithSlash)
            {
                _builder.Append('/');
            }

            return this;
        }

        /// <summary>
        /// Joins with one slash at the seam: "api/" + "/Me" drops the token's slash, "api" + "Me"
        /// adds one, and "api" + "/Me" is kept as is; each gives "api/Me". Only one leading slash
        /// is removed, and into a blank builder the token goes in unchanged.
        /// </summary>
        private void AppendAssuringSingleSlash(string appendingToken)
        {
            var appendingTokenBeginsWithASlash = !string.IsNullOrEmpty(appendingToken) && appendingToken[0] == '/';

            if (!string.IsNullOrWhiteSpace(_builder.ToString()) && appendingTokenBeginsWithASlash == EndsWithSlash)
            {
                // repaire case of this already being wrong AND appendingToken wants to link up correctly
                if (appendingTokenBeginsWithASlash)
                {
                    appendingToken = appendingToken.Remove(0, 1);
                }
                else
                {
                    EnsureSlash();
                }
            }

            _builder.Append(appendingToken);
        }

        public UrlBuilder Me()
        {
            return Action("Me");
        }

        /// <summary>
        /// The trailing slash is kept, giving for example "api/login/?ClientId=abc"; a null
        /// clientId writes no query at all.
        /// </summary>
        public UrlBuilder LogIn(string clientId)
        {
            return Action("login/")
                .WithParam("ClientId", clientId);
        }

        /// <summary>
        /// Only userName is checked; a null password or clientId is dropped by WithParam rather
        /// than sent empty.
        /// </summary>
        public UrlBuilder LogIn(string userName, string password, string clientId)
        {
            userName.ThrowIfNullOrEmpty(nameof(userName));
            return
                Action("login")
                    .WithParam("Username", userName)
                    .WithParam("Password", password)
                    .WithParam("ClientId", clientId);
        }

        /// <summary>
        /// Throws once a query has begun, since a segment written after '?' would land inside the
        /// query string.
        /// </summary>
        public UrlBuilder Action(string actionName)
        {
            actionName.ThrowIfNullOrEmpty(nameof(actionName));
            if (_hasParameters)
            {
                throw new InvalidOperationException("Action should come before parameters.");
            }

            AppendAssuringSingleSlash(actionName);
            return this;
        }

        public UrlBuilder Page(int pageIndex, int? pageSize)
        {
            WithParam("pageIndex", pageIndex);
            // A null pageSize falls back to VelnovioConfig.DefaultPageSize, so both pairs are
            // always written.
            WithParam("pageSize", pageSize ?? VelnovioConfig.DefaultPageSize);
            return this;
        }

        public UrlBuilder PageWithSorting(string sortColumnName, string sortColumnOrder, int pageIndex, int pageSize)
        {
            WithParam("SortColumnName", sortColumnName);
            WithParam("SortColumnOrder", sortColumnOrder);
            WithParam("CurrentPageIndex", pageIndex);
            WithParam("PageSize", pageSize);
            return this;
        }

        /// <summary>
        /// Unlike Action, always adds a separating slash and writes id's string form without
        /// escaping: "api/items" with 42 gives "api/items/42".
        /// </summary>
        public UrlBuilder WithId(object id)
        {
            id.ThrowIfNull(nameof(id));

            if (_hasParameters)
            {
                throw new InvalidOperationException("Id should come before parameters.");
            }

            EnsureSlash();
            _builder.Append(id);
            return this;
        }

        public UrlBuilder WithParam(string paramName, object value)
        {
            paramName.ThrowIfNullOrEmpty(nameof(paramName));

            // Writes nothing and leaves _hasParameters as it was, so the next written pair still
            // starts with '?'.
            if (value == null)
            {
                return this;
            }

            var prefix = _hasParameters ? "&" : "?";
            // bool formats as "True"/"False"; lowering gives "true"/"false".
            if (value is bool)
            {
                value = value.ToString().ToLowerInvariant();
            }

            // Only the value is escaped; the name goes in as given, so ("q", "a b") appends
            // "?q=a%20b".
            var encodedValue = Uri.EscapeDataString(Convert.ToString(value));

            _builder.Append(prefix).AppendFormat("{0}={1}", paramName, encodedValue);
            _hasParameters = true;
            return this;
        }

        /// <summary>
        /// Repeats the name once per element, so [1, 2] under "id" gives "id=1&amp;id=2"; null
        /// elements are skipped.
        /// </summary>
        public UrlBuilder WithListParam(string paramName, IEnumerable values)
        {
            paramName.ThrowIfNullOrEmpty(nameof(paramName));
            foreach (var value in values)
            {
                WithParam(paramName, value);
            }

            return this;
        }

        /// <summary>
        /// A null dictionary is a no-op; pairs follow the dictionary's enumeration order.
        /// </summary>
        public UrlBuilder WithParams(IDictionary<string, object> parameters)
        {
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    WithParam(parameter.Key, parameter.Value);
                }
            }

            return this;
        }

        public UrlBuilder WithParams(IDictionary<string, string> parameters)
        {
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    WithParam(parameter.Key, parameter.Value);
                }
            }

            return this;
        }

        /// <summary>
        /// Collects set properties in three groups, each name used by at most one group: value
        /// types differing from their default, non-blank strings, and sequences of value types or
        /// strings, expanded to one pair per element. For { Page = 2, Name = "x", Ids = [3, 4],
        /// Count = 0 } the query becomes "?Ids=3&amp;Ids=4&amp;Name=x&amp;Page=2"; Count is at its
        /// default and dropped.
        /// </summary>
        public UrlBuilder WithPopulatedProperties(object dto)
        {
            var properties =
                dto
                    // ReSharper disable once AssignNullToNotNullAttribute
                    .GetType()
                    .GetRuntimeProperties()
                    .Select(
                        pi =>
                            new
                            {
                                pi.Name,
                                @Value = pi.GetValue(dto),
                                Type = pi.PropertyType,
                                TypeInfo = pi.PropertyType.GetTypeInfo()
                            })
                    .ToList();


            // Comparing with Activator.CreateInstance drops 0, false and other defaults; a
            // Nullable<T>'s default is null, so a nullable holding 0 is still written. Values pass
            // through ToUriValue, so true arrives as "True", not the "true" WithParam makes of a
            // raw bool.
            var valueTypes =
                properties
                    .Where(x =>
                            x.TypeInfo.IsValueType &&
                            !Equals(Activator.CreateInstance(x.Type), x.Value))
                    .Select(x => ToUriValue(x.Name, x.Value))
                    .ToList();

            var strings =
                properties
                    .Where(x => !IsPropertyNameContainedIn(x.Name, valueTypes))
                    .Where(x => x.Type == typeof (string) && !string.IsNullOrWhiteSpace((string) x.Value))
                    .Select(x => new KeyValuePair<string, string>(x.Name, (string) x.Value))
                    .ToList();

            var lists =
                properties
                    .Where(x => !IsPropertyNameContainedIn(x.Name, valueTypes, strings))
                    .Where(x => x.Value != null)
                    .Where(x => IsEnumerableOfStringOrValueType(x.TypeInfo))
                    .SelectMany(
                        x => ((IEnumerable)x.Value)
                        .Cast<object>()
                        .Select(inner => ToUriValue(x.Name, inner)))
                    .ToList();

            // OrderBy is stable, so a sequence's elements keep their order under their shared
            // name.
            var items =
                valueTypes
                .Concat(strings)
                .Concat(lists)
                .OrderBy(x => x.Key);

            foreach (var kvp in items)
            {
                WithParam(kvp.Key, kvp.Value);
            }

            return this;
        }

        private static readonly TypeInfo EnumTypeInfo = typeof(Enum).GetTypeInfo();

        /// <summary>
        /// Enums are written as their value cast to int; everything else uses the invariant
        /// culture, so 1.5 gives "1.5" whatever the current culture.
        /// </summary>
        private static KeyValuePair<string, string> ToUriValue(string name, object inner)
        {
            if (EnumTypeInfo.IsAssignableFrom(inner.GetType().GetTypeInfo()))
            {
                return new KeyValuePair<string, string>(name, ((int)inner).ToString());
            }
            return new KeyValuePair<string, string>(name, string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", inner));         
        }

        /// <summary>
        /// Scans the keys of every given list, so a name already taken by an earlier group is not
        /// emitted again.
        /// </summary>
        private static bool IsPropertyNameContainedIn(string propertyName, params IList<KeyValuePair<string, string>>[] collections)
        {
            collections.ThrowIfNull(nameof(collections));
            return collections
                .SelectMany(item => item)
                .Select(kvp => kvp.Key)
                .Contains(propertyName);
        }

        /// <summary>
        /// Dictionary&lt;string, int&gt; also qualifies, because its KeyValuePair elements are
        /// structs.
        /// </summary>
        private bool IsEnumerableOfStringOrValueType(TypeInfo typeInfo)
        {
            var enumerableTypes = GetEnumerableTypes(typeInfo);
            return enumerableTypes.Any(item => item.GetTypeInfo().IsValueType || item == typeof(string));
        }

        /// <summary>
        /// An interface counts only when it is IEnumerable&lt;T&gt; itself, so a property typed
        /// IList&lt;int&gt; yields nothing; any other type except string yields T for each
        /// IEnumerable&lt;T&gt; among its interfaces, e.g. int[] yields int. Excluding string keeps
        /// a blank string property from being expanded into characters.
        /// </summary>
        public static IEnumerable<Type> GetEnumerableTypes(TypeInfo typeInfo)
        {
            if (typeInfo.IsInterface)
            {
                if (typeInfo.IsGenericType
                    && typeInfo.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                {
                    yield return typeInfo.IsGenericTypeDefinition
                        ? typeInfo.GenericTypeParameters[0]
                        : typeInfo.GenericTypeArguments[0];
                }
            }
            else if (typeInfo.AsType() != typeof(string))
            {
                foreach (var implemented in typeInfo.ImplementedInterfaces)
                {
                    foreach (var type in GetEnumerableTypes(implemented.GetTypeInfo()))
                    {
                        yield return type;
                    }
                }
            }
        }

        public override string ToString()
        {
            return _builder.ToString();
        }

        /// <summary>
        /// A null builder converts to null rather than throwing.
        /// </summary>
        public static implicit operator string(UrlBuilder builder)
        {
            return builder?.ToString();
        }
    }
}
