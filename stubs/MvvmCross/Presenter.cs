// Stands in for MvvmCross.Forms (MvvmCross.Forms.Presenter.Core). A small stand-in: the Forms
// application base class and a presenter that shows XxxViewModel as the page XxxPage.
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Xamarin.Forms;

namespace MvvmCross.Forms.Presenter.Core
{
    public class MvxFormsApp : Application { }

    /// <summary>
    /// Shows view models as pages on the Forms app's NavigationPage. Start it once from the head:
    /// <c>MvxFormsPagePresenter.Start(formsApp, mvxApplication)</c>.
    /// </summary>
    public sealed class MvxFormsPagePresenter
    {
        static MvxFormsPagePresenter current;

        readonly MvxFormsApp app;

        MvxFormsPagePresenter(MvxFormsApp app) { this.app = app; }

        internal static MvxFormsPagePresenter Running
            => current ?? throw new InvalidOperationException("MvxFormsPagePresenter.Start has not been called");

        /// <summary>
        /// Runs <paramref name="application"/>.Initialize() and shows the view model it registered
        /// with RegisterAppStart as the first page (the root of a new NavigationPage set as
        /// <paramref name="formsApp"/>.MainPage).
        /// </summary>
        public static void Start(MvxFormsApp formsApp, MvxApplication application)
        {
            current = new MvxFormsPagePresenter(formsApp);
            application.Initialize();
            if (application.AppStart == null) Mvx.Trace("MvxFormsPagePresenter: no app start registered");
            else current.Show(application.AppStart, null);
        }

        internal void Show(Type viewModelType, IMvxBundle bundle)
        {
            var pageName = Regex.Replace(viewModelType.Name, "ViewModel$", "") + "Page";
            var pageType = TypesOf(viewModelType.Assembly)
                .FirstOrDefault(t => t.Name == pageName && typeof(Page).IsAssignableFrom(t))
                ?? throw new InvalidOperationException($"MvxFormsPagePresenter: no page {pageName} for {viewModelType.Name}");

            var viewModel = (MvxViewModel)Mvx.IocConstruct(viewModelType);
            viewModel.InitFromBundle(bundle ?? new MvxBundle());
            var page = (Page)Activator.CreateInstance(pageType, true);
            page.BindingContext = viewModel;

            if (app.MainPage is NavigationPage navigation) Complete(navigation.PushAsync(page, false));
            else app.MainPage = new NavigationPage(page);
        }

        internal void Close(IMvxViewModel viewModel)
        {
            var navigation = app.MainPage as NavigationPage;
            var stack = navigation?.Navigation.NavigationStack;
            var page = stack?.LastOrDefault(p => p.BindingContext == viewModel);
            if (page == null || page == stack[0]) Mvx.Trace($"MvxFormsPagePresenter: cannot close {viewModel.GetType().Name}");
            else if (page == navigation.CurrentPage) Complete(navigation.PopAsync(false));
            else navigation.Navigation.RemovePage(page);
        }

        static Type[] TypesOf(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        // Without a native renderer Forms completes navigation at once; surface its errors then.
        static void Complete(Task task)
        {
            if (task.IsCompleted) task.GetAwaiter().GetResult();
        }
    }
}
