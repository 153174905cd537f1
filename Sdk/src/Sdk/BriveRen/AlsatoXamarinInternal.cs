/*
 * Finds the page the application is showing and feeds it to a PageTraverser that instruments
 * tappable views. GetCurrentContent reads Application.Current.MainPage. For a Shell, it also
 * traverses the flyout content view, which it reads from a private field by reflection, along with
 * the flyout footer and header. Only then does it resolve the current content page through
 * PageAnalyzer. PageChanged and XamarinGetScreenId both go through GetCurrentContent, so either
 * call can trigger the Shell flyout traversal. Exceptions are logged and turned into null.
 */
using System;
using System.Reflection;

using Xamarin.Forms;

using BriveRen.Additions.internals.specialCases;
using BriveRen.Additions;

using Android.Views.Accessibility;


using Sdk.BriveRen.Additions.internals.thirdPartyLibs;

namespace Sdk.BriveRen
{
    public class AlsatoXamarinInternal
    {
        const string FlyoutContentViewFieldName = "_flyoutContentView";
        internal bool isUsingFlyout = false;
        /// <summary>
        /// A single traverser is shared by all three methods.
        /// </summary>
        readonly PageTraverser pageTraverser = new PageTraverser();

        internal TemplatedPage? GetCurrentContent()
        {
            try
            {
                if (Application.Current == null)
                {
                    AlsatoLogger.Error("Application.Current == null");
                    return null;
                }
                var mainPage = Application.Current.MainPage;
                if (mainPage == null)
                    return null;

                
                if (mainPage is Shell shell)
                {
                    // If this field is missing, the null FieldInfo makes this line throw. The
                    // catch below then returns null for the whole call, and the footer, header and
                    // content page are skipped.
                    var flyoutContentView = typeof(Shell).GetField(FlyoutContentViewFieldName,BindingFlags.NonPublic| BindingFlags.Instance) 
                        .GetValue(shell); // this works only with XAMARIN+SHELL app

                    if(flyoutContentView != null)
                    {
                        if( flyoutContentView is View flyoutView)
                        {
                            if(flyoutView != null)
                            {
                                pageTraverser.Traverse(flyoutView);
                            }
                        }
                        
                    }

                    var footer = shell.FlyoutFooter as View;
                    if(footer != null)
                    {
                        pageTraverser.Traverse(footer);
                    }

                    var header = shell.FlyoutHeader as View;
                    if( header != null)
                    {
                        pageTraverser.Traverse(header);
                    }

                }
                // Reached for every main page. Shell only adds the flyout traversals beforehand.
                return PageAnalyzer.GetCurrentContentPage(mainPage);
            }
            catch (Exception e)
            {
                AlsatoLogger.Warn("GetCurrentContent", e);
                return null;
            }
        }

        internal void PageChanged()
        {
            var currentPage = GetCurrentContent();
            if (currentPage == null) {
                return;
            }
			// Only a ContentPage has a single Content view for the traverser to start from. Any
			// other TemplatedPage is just logged.
			if (currentPage is ContentPage contentPage) {
				pageTraverser.Traverse(contentPage);
			} else {
				AlsatoLogger.Info("Current page is not ContentPage, It is not supported. Page ID: " + currentPage.GetType());
			}
        }

        internal string XamarinGetScreenId()
        {
            var currentPage = GetCurrentContent();
            if (currentPage == null) {
                return "";
            }
			// A page class MyApp.LoginPage gives the screen id "MyApp.LoginPage". An empty string
			// means no page could be resolved.
			return currentPage.GetType().ToString();
        }        
    }
}
