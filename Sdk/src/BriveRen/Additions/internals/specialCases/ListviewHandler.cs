/*
 * Decides whether a Xamarin.Forms view is a list view and pulls out its header, cells and footer
 * so a traverser can walk them. isListView tests the ListView type directly, then falls back on a
 * type resolved by name when the class is first used. getContent reads a private children field by
 * reflection and keeps only ViewCell entries. Any failure there produces an empty list instead of
 * an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Sdk.BriveRen;

using Xamarin.Forms;

namespace BriveRen.Additions.internals.specialCases
{
    internal static class ListViewHandler
    {

        private const string ListViewTypeName = "Xamarin.Forms.ListView";

        private static readonly Type listViewType;
    
        /// <summary>
        /// The name is resolved once for the whole class. If it can't be resolved, listViewType
        /// stays null, and that turns off the subclass check in isListView.
        /// </summary>
        static ListViewHandler() 
        { // avoid crash when the app is using other GUI framework.
            try
            {
                listViewType = Type.GetType(ListViewTypeName, throwOnError: false);
            }
            catch (Exception)
            {
                listViewType = null;
            }
        }

        public static bool isListView(View view)
        {
            if (view is ListView)
            {
                AlsatoLogger.Info("isListView == true");
                return true;
            }
            if (listViewType != null && view.GetType().IsSubclassOf(listViewType))
            { // if some framework extends ListView
                return true;
            }

            return false;
        }

        public static List<ViewCell> getContent(ListView list)
        {
            try
            {
                Type? listType = list.GetType();  //typeof(ListView)

                FieldInfo? fieldInfo = null;
                // GetField with NonPublic does not return private fields declared on base classes,
                // so the loop climbs the hierarchy. For a subclass of ListView, the field is found
                // on the next type up.
                while (fieldInfo == null && listType != null)
                {
                    fieldInfo = listType.GetField("_logicalChildren", BindingFlags.Instance | BindingFlags.NonPublic);
                    listType = listType.BaseType;
                }

                if (fieldInfo == null)
                {
                    AlsatoLogger.Info("logicalChildren == null");
                    return new List<ViewCell>();
                }

                // If the field holds something other than List<Element>, the cast throws, and the
                // catch below returns an empty list.
                var logicalChildren = (List<Element>) fieldInfo.GetValue(list);
                if (logicalChildren != null)
                {
                    AlsatoLogger.Info("logicalChildren.count = " + logicalChildren.Count);
                    // Non-ViewCell entries are dropped, and ToList gives the caller a new list to
                    // iterate.
                    return logicalChildren.OfType<ViewCell>().ToList();
                }
            
            }
            catch (Exception e)
            {
                AlsatoLogger.Warn("Error fetching ListView content", e);
            }
            return new List<ViewCell>();
        }

        internal static View? getFooter(ListView list)
        {
            // A header may be any object, such as plain data. Only a View is returned, so the
            // traverser never receives a non-visual value.
            return list.Footer is View footer ? footer : null;
        }

        internal static View? getHeader(ListView list)
        {
            return list.Header is View header ? header : null;
        }
    }
}
