/*
 * Checks the shared application layer without a device: a module factory that builds its own
 * service module and hands other requests to the base factory, and a registry that returns modules
 * by interface or by concrete class. It also checks that property notification fires only on a
 * real change, and that content and paged loaders move through their loading, loaded, empty, error
 * and fallback states. The last test scans the solution's source folders for key-shaped literals
 * and Localize calls. It adds keys composed from enum values and from the cloud stub's data, then
 * asserts that every key has a text and that each format string holds {0}.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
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
        /// <summary>
        /// A module interface that no factory branch handles, so both CreateModule and GetEntry
        /// give null for it.
        /// </summary>
        public interface IUnknownModule : IModule
        {
        }

        /// <summary>
        /// Every call through the proxied interface returns null, so a platform helper can be set
        /// without any platform behind it.
        /// </summary>
        public class NullProxy : System.Reflection.DispatchProxy
        {
            protected override object Invoke(System.Reflection.MethodInfo method, object[] args) => null;
        }

        // Like the app's factory: handles its own module, hands every other one on to the base.
        private class AppModulesFactory : BaseModulesFactory
        {
            public AppModulesFactory() : base(ApplicationGestalt.Application_Pro, new List<DeviceTypeEnum> { DeviceTypeEnum.Hood }) { }

            /// <summary>
            /// Only IServiceModule is built here; every other request, including unknown ones, goes
            /// to BaseModulesFactory.CreateModule, which the test below shows yields the recipes
            /// and order modules and null otherwise.
            /// </summary>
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
            // An interface that neither factory knows gives null rather than throwing.
            Assert.Null(factory.CreateModule<IUnknownModule>());

            // The whole set (RegisterModules) needs the app's services and is run by the start test.
            var registry = new ModuleRegistry();
            registry.Register(factory.CreateModule<IOrderModule>());
            registry.Register(factory.CreateModule<IServiceModule>());
            // GetEntry finds an entry both by an interface it implements and by its concrete
            // class; the recipes module is never registered here, and an unregistered type returns
            // null.
            Assert.IsType<Torrito.Order.OrderModule>(registry.GetEntry<IOrderModule>());
            Assert.NotNull(registry.GetEntry<Torrito.Service.ServiceModule>());
            Assert.Null(registry.GetEntry<IUnknownModule>());
        }

        /// <summary>
        /// The setter goes through SetProperty, whose equality check decides whether
        /// PropertyChanged is raised.
        /// </summary>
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
            // Setting the same value a second time must raise nothing, so the list ends with
            // exactly one name.
            viewModel.Name = "a";
            Assert.Equal(new[] { nameof(TestViewModel.Name) }, changed);
        }

        /// <summary>
        /// The delegate runs only when the loader invokes the lambda given to
        /// EnumerableContentLoader, so a throwing delegate throws during loading, not at
        /// construction; every state the base reports is recorded in States.
        /// </summary>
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
            // The first reported state is the loading one, and the final LoadState shows regular
            // content.
            Assert.True(loaded.States[0].IsLoading);
            Assert.True(loaded.LoadState.HasRegularContent);
            Assert.Equal(new[] { "a", "b" }, loaded.Content);

            // A null sequence counts as no data, and Content is still an empty collection rather
            // than null.
            var empty = new TestLoadingViewModel(() => null);
            await empty.LoadContentAsync();
            Assert.True(empty.LoadState.IsNoDataAvailable);
            Assert.Empty(empty.Content);

            // A throwing loader ends in the fatal-error state with loading cleared, and
            // LoadContentAsync itself does not throw.
            var failing = new TestLoadingViewModel(() => throw new InvalidOperationException("offline"));
            await failing.LoadContentAsync();
            Assert.True(failing.LoadState.IsFatalErrorOccured);
            Assert.False(failing.LoadState.IsLoading);
        }

        /// <summary>
        /// Page size 2 is handed to the base, fallback content is switched on, and only the first
        /// page request returns items.
        /// </summary>
        private class TestPagedViewModel : BasePagedContentLoadingViewModel<string>
        {
            private int _loads;
            public TestPagedViewModel() : base(2) { }
            protected override bool ProvidesFallbackContent => true;
            protected override Task<PagedContentLoadResult<string>> LoadPageAsync(Pagination page)
                => Task.FromResult(new PagedContentLoadResult<string>(_loads++ == 0 ? new[] { $"{page.CurrentPage}a", $"{page.CurrentPage}b" } : new string[0], false));
            protected override Task<IEnumerable<string>> PrepareFallbackContentAsync() => Task.FromResult<IEnumerable<string>>(new[] { "fallback" });
            /// <summary>
            /// The reset must come before the reload so that loading starts again from the first
            /// page.
            /// </summary>
            public async Task ResetAndReloadAsync() { await PagedContentLoader.ResetAsync(); await PagedContentLoader.ReloadAsync(); }
        }

        [Fact]
        public async Task PagedLoadingReloadsTheFirstPageAfterAResetAndFallsBackWhenItIsEmpty()
        {
            var viewModel = new TestPagedViewModel();
            await viewModel.LoadContentAsync();
            Assert.Equal(new[] { "1a", "1b" }, viewModel.Content);

            await viewModel.ResetAndReloadAsync(); // as the recipe search does on a new query
            // The reloaded first page is empty, so the fallback content replaces the earlier
            // items.
            Assert.Equal(new[] { "fallback" }, viewModel.Content);
        }

        [Fact]
        public void LocalizeKnownAndMissingKeys()
        {
            // A known key returns its text and the overload with an argument fills it into the
            // text. An unknown key comes back unchanged, which is the signal the key check below
            // relies on.
            Assert.Equal("Service", "APP__SERVICE_TITLE_PRO__INFO".Localize());
            Assert.Equal("The command could not be sent to Oven.", StringLocalizationExtensions.Localize("APP__ERROR_SEND_COMMAND__INFO", "Oven"));
            Assert.Equal("APP__NO_SUCH_KEY", "APP__NO_SUCH_KEY".Localize());
        }

        [Fact]
        public void EveryKeyTheCodeLocalizesHasATextAndFormattedTextsHoldTheirPlaceholder()
        {
            // The keys written in the parts' code (not 005's UI test ids, nor the push notifier's
            // title, an Android string resource): key-shaped literals and any literal handed to Localize.
            var root = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "Torrito.sln"))) root = root.Parent;
            // Matches a quoted literal that is either capitals and digits, a double underscore,
            // and a tail that does not end in an underscore, or APP_ followed by capitals, digits
            // and underscores. "APP__SERVICE_TITLE_PRO__INFO" matches. A prefix such as
            // "APP__DEVICE_STATUS_" ends in '_' and does not.
            var keyLiteral = new Regex("\"([A-Z0-9]+__[A-Za-z0-9_]*[A-Za-z0-9]|APP_[A-Z0-9_]*[A-Z0-9])\"");
            // Catches a literal used as Localize's receiver or as its first argument; literals
            // holding a brace are excluded, so format-like strings are left out.
            var localized = new Regex("\"([^\"{]+)\"\\s*\\.Localize\\(|Localize\\(\\s*\"([^\"{]+)\"");
            // Collects keys whose text serves as a format string: a Localize result as Format's
            // first argument, a receiver-style Localize call given arguments, or Localize("key",
            // ...) with further arguments.
            var formatted = new Regex("Format\\(\\s*(?:\"([^\"]+)\"\\.Localize\\(\\)|(?:\\w+\\.)*Localize\\(\"([^\"]+)\"\\))\\s*,|\"([^\"]+)\"\\.Localize\\(\\s*[^)\\s]|Localize\\(\"([^\"]+)\"\\s*,");
            var keys = new HashSet<string>();
            var formattedKeys = new HashSet<string>();
            // Keeps .cs files in a folder whose name starts with three digits and an underscore
            // and that holds a src folder. For example 012_Name/src/File.cs is kept. The 005_
            // folder and FCMNotificator.cs are dropped.
            var sources = Directory.GetFiles(root.FullName, "*.cs", SearchOption.AllDirectories)
                .Where(f => Regex.IsMatch(Path.GetRelativePath(root.FullName, f), @"^\d{3}_[^/\\]+[/\\]src[/\\]") && !Path.GetRelativePath(root.FullName, f).StartsWith("005_") && Path.GetFileName(f) != "FCMNotificator.cs");
            // Lines starting with // or * are skipped, so commented-out code and doc comments add
            // no keys; a key in a trailing comment after code is still read.
            foreach (var line in sources.SelectMany(File.ReadLines).Where(l => !l.TrimStart().StartsWith("//") && !l.TrimStart().StartsWith("*")))
            {
                keys.UnionWith(keyLiteral.Matches(line).Select(m => m.Groups[1].Value));
                // A match right after '$' lies in an interpolated string whose key is only known
                // at run time, so it is dropped; Math.Max keeps the index in range for a match at
                // position 0.
                keys.UnionWith(localized.Matches(line).Where(m => line[Math.Max(0, m.Index - 1)] != '$').Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value));
                // In each match exactly one of the four alternatives' groups succeeds, so the
                // first successful group after the whole match is the key.
                formattedKeys.UnionWith(formatted.Matches(line).Select(m => m.Groups.Cast<Group>().Skip(1).First(g => g.Success).Value));
            }

            // Keys built from a prefix and a value: the device states (not the numbered placeholders), the DOP values the detail
            // screens name (program ids from 1, as the screens skip 0), the countries the cloud serves.
            string[] Values(Type type, bool fromOne = false) => Enum.GetValues(type).Cast<object>().Select(Convert.ToInt64).Where(v => !fromOne || v != 0).Select(v => v.ToString()).Distinct().ToArray();
            // Every value is placed between the prefix and each suffix. With no suffixes,
            // DefaultIfEmpty supplies one empty suffix. For example, Add("P_", ["3"], "",
            // "__INFO") gives "P_3" and "P_3__INFO".
            void Add(string prefix, string[] values, params string[] suffixes) => keys.UnionWith(values.SelectMany(v => suffixes.DefaultIfEmpty("").Select(suffix => prefix + v + suffix)));
            // Member names are upper-cased; those ending in an underscore and digits are dropped,
            // and Distinct removes names that coincide once upper-cased.
            Add("APP__DEVICE_STATUS_", Enum.GetValues(typeof(StatusEnum)).Cast<StatusEnum>().Select(s => s.ToString().ToUpperInvariant()).Where(s => !Regex.IsMatch(s, "_[0-9]+$")).Distinct().ToArray(), "__INFO");
            // Values turns each enum member into its number as text without duplicates. Passing
            // true drops 0, so each id from 1 upward needs both a bare key and an __INFO key.
            Add("GSA__SMARTCONTROL_GSD_PROGRAMMIDENUM__", Values(typeof(Dop.Dto.DW.Enumerations.SmartControl_GSD_ProgrammIdEnum), true), "", "__INFO");
            Add("WA__WA_PROGRAMMIDENUM__", Values(typeof(Dop.Dto.Dop.Dto.WM.Enumerations.WA_ProgrammIdEnum), true), "", "__INFO");
            Add("TR__APPDATAPROGRAMMWAHLPROGRAMMIDENUM__", Values(typeof(Dop.Dto.Dop.Dto.TD.Enumerations.AppDataProgrammwahlProgrammIdEnum), true), "", "__INFO");
            // These enums take no suffixes, so only the bare prefix-plus-number keys are required.
            Add("TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__", Values(typeof(Dop.Dto.Dop.Dto.TD.Enumerations.AppDataProgrammwahlRestfeuchtestufeEnum)));
            Add("WA__WA_KAPSELDOSIERUNGENUM__", Values(typeof(Dop.Dto.Dop.Dto.WM.Enumerations.WA_KapseldosierungEnum)));
            Add("WA__WA_BELADUNGSANZEIGEENUM__", Values(typeof(Dop.Dto.Dop.Dto.WM.Enumerations.WA_BeladungsanzeigeEnum)));
            Add("WA__WA_WASCHMITTELARTENENUM__", Values(typeof(Dop.Dto.Dop.Dto.WM.Enumerations.WA_WaschmittelArtenEnum)));
            Add("WA__WA_WASCHMITTELARTENENUM_EINSTELLUNGSMENUE__", Values(typeof(Dop.Dto.Dop.Dto.WM.Enumerations.WA_WaschmittelArtenEnum)));
            // A missing data.json or a missing section makes the test throw rather than pass.
            var cloud = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Path.Combine(root.FullName, "stubs", "Cloud", "data.json")));
            var countries = (Newtonsoft.Json.Linq.JObject)cloud["countries"]["Countries"];
            // Each country's property name, upper-cased, becomes the middle of a sign-in key
            // ending in __INFO.
            Add("APP__START_SIGN_IN_SELECT_COUNTRY_TORRITO_", countries.Properties().Select(c => c.Name.ToUpper()).ToArray(), "__INFO");
            // The user form's section titles and labels, as the cloud lays the form out.
            Add("", cloud["userForm"]["Sections"].SelectMany(section => section["Fields"].Select(field => (string)field["Label"]).Append((string)section["SectionName"])).ToArray());
            // Since Localize returns a key unchanged when no text exists, any key equal to its own
            // localization has no text; sorting lists the failures in order.
            Assert.Empty(keys.Where(key => key.Localize() == key).OrderBy(key => key));
            // A text used as a format string must contain the {0} placeholder.
            Assert.Empty(formattedKeys.Where(key => !key.Localize().Contains("{0}")).OrderBy(key => key));

            // Texts the screens build from their own lists: device types, the contact form.
            var contact = new Torrito.Order.ViewModels.ForeignOrder.Contact.ForeignOrderContactViewModel(null, null) { InvoiceAddressDifferent = true };
            contact.Prepare();
            var shown = contact.LayoutItems.SelectMany(section => section.Value.Select(field => field.Label).Append(section.Key))
                .Concat(Enum.GetValues(typeof(DeviceTypeEnum)).Cast<int>().Select(Torrito.Application.Base.Miscellaneous.DeviceIdentificationHelper.DeviceType_DisplayString));
            // A label, section title or device-type display string that still holds a double
            // underscore is a raw key that was never translated.
            Assert.Empty(shown.Where(text => text.Contains("__")));
        }
    }
}
