using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base;
using Torrito.Application.Base.Enums;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StatedLoading;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.RecipesModels;
using Xunit;

namespace Torrito.Tests
{
    public class ApplicationBaseTests
    {
        public interface IUnknownModule : IModule
        {
        }

        public class NullProxy : System.Reflection.DispatchProxy
        {
            protected override object Invoke(System.Reflection.MethodInfo method, object[] args) => null;
        }

        // Like the app's factory: handles its own module, hands every other one on to the base.
        private class AppModulesFactory : BaseModulesFactory
        {
            public AppModulesFactory() : base(ApplicationGestalt.Application_Pro, new List<DeviceTypeEnum> { DeviceTypeEnum.Hood }) { }

            public override IModule CreateModule<TModule>()
                => typeof(TModule) == typeof(IServiceModule) ? new Torrito.Service.ServiceModule() : base.CreateModule<TModule>();
        }

        [Fact]
        public void ModuleFactoryCreatesKnownModulesAndRegistryHandsThemOut()
        {
            // The app sets its platform helper before the modules are made; the recipes module reads it.
            GlobalAppContext.Instance.PlatformHelper ??= System.Reflection.DispatchProxy.Create<Torrito.Core.Model.IPlatformHelper, NullProxy>();
            var factory = new AppModulesFactory();
            Assert.IsType<Torrito.Recipes.RecipesModule>(factory.CreateModule<IRecipesModule>());
            Assert.IsType<Torrito.Order.OrderModule>(factory.CreateModule<IOrderModule>());
            Assert.IsType<Torrito.Service.ServiceModule>(factory.CreateModule<IServiceModule>());
            Assert.Null(factory.CreateModule<IUnknownModule>());

            // The whole set (RegisterModules) needs the app's services and is run by the start test.
            var registry = new ModuleRegistry();
            registry.Register(factory.CreateModule<IOrderModule>());
            registry.Register(factory.CreateModule<IServiceModule>());
            Assert.IsType<Torrito.Order.OrderModule>(registry.GetEntry<IOrderModule>());
            Assert.NotNull(registry.GetEntry<Torrito.Service.ServiceModule>());
            Assert.Null(registry.GetEntry<IUnknownModule>());
        }

        private class TestViewModel : ViewModelBase
        {
            private string _name;
            public string Name { get => _name; set => SetProperty(ref _name, value); }
        }

        [Fact]
        public void ViewModelNotifiesOnlyChangedProperties()
        {
            var viewModel = new TestViewModel();
            var changed = new List<string>();
            viewModel.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            viewModel.Name = "a";
            viewModel.Name = "a";
            Assert.Equal(new[] { nameof(TestViewModel.Name) }, changed);
        }

        private class TestLoadingViewModel : BaseContentLoadingViewModel<ObservableRangeCollection<string>>
        {
            private readonly Func<IEnumerable<string>> _load;
            public List<ReadOnlyLoadState> States { get; } = new List<ReadOnlyLoadState>();
            public TestLoadingViewModel(Func<IEnumerable<string>> load) { _load = load; }
            protected override IContentLoader<ObservableRangeCollection<string>> CreateContentLoader()
                => new EnumerableContentLoader<string>(() => Task.FromResult(_load()));
            protected override void OnLoadStateChanged(ReadOnlyLoadState newState) => States.Add(newState);
        }

        [Fact]
        public async Task ContentLoadingReportsLoadedEmptyAndError()
        {
            var loaded = new TestLoadingViewModel(() => new[] { "a", "b" });
            await loaded.LoadContentAsync();
            Assert.True(loaded.States[0].IsLoading);
            Assert.True(loaded.LoadState.HasRegularContent);
            Assert.Equal(new[] { "a", "b" }, loaded.Content);

            var empty = new TestLoadingViewModel(() => null);
            await empty.LoadContentAsync();
            Assert.True(empty.LoadState.IsNoDataAvailable);
            Assert.Empty(empty.Content);

            var failing = new TestLoadingViewModel(() => throw new InvalidOperationException("offline"));
            await failing.LoadContentAsync();
            Assert.True(failing.LoadState.IsFatalErrorOccured);
            Assert.False(failing.LoadState.IsLoading);
        }

        private class TestPagedViewModel : BasePagedContentLoadingViewModel<string>
        {
            private int _loads;
            public TestPagedViewModel() : base(2) { }
            protected override bool ProvidesFallbackContent => true;
            protected override Task<PagedContentLoadResult<string>> LoadPageAsync(Pagination page)
                => Task.FromResult(new PagedContentLoadResult<string>(_loads++ == 0 ? new[] { $"{page.CurrentPage}a", $"{page.CurrentPage}b" } : new string[0], false));
            protected override Task<IEnumerable<string>> PrepareFallbackContentAsync() => Task.FromResult<IEnumerable<string>>(new[] { "fallback" });
            public async Task ResetAndReloadAsync() { await PagedContentLoader.ResetAsync(); await PagedContentLoader.ReloadAsync(); }
        }

        [Fact]
        public async Task PagedLoadingReloadsTheFirstPageAfterAResetAndFallsBackWhenItIsEmpty()
        {
            var viewModel = new TestPagedViewModel();
            await viewModel.LoadContentAsync();
            Assert.Equal(new[] { "1a", "1b" }, viewModel.Content);

            await viewModel.ResetAndReloadAsync(); // as the recipe search does on a new query
            Assert.Equal(new[] { "fallback" }, viewModel.Content);
        }

        [Fact]
        public void LocalizeKnownAndMissingKeys()
        {
            Assert.Equal("Service", "APP__SERVICE_TITLE_PRO__INFO".Localize());
            Assert.Equal("The command could not be sent to Oven.", StringLocalizationExtensions.Localize("APP__ERROR_SEND_COMMAND__INFO", "Oven"));
            Assert.Equal("APP__NO_SUCH_KEY", "APP__NO_SUCH_KEY".Localize());
        }
    }
}
