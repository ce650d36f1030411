/*
 * Declares string constants, grouped into nested static classes by screen area: recipe detail,
 * login, overview with purchase list and slideshow, search and filter, and videos. Most values are
 * snake_case view identifiers. The Login group uses camelCase values, and the Slideshow and Video
 * groups hold readable titles instead. There is no logic here, only const fields, so every value
 * is fixed at compile time.
 */
namespace Torrito.Recipes.Accessibility
{
    /// <summary>
    /// Because every member is a const, C# copies its value into each referencing place at compile
    /// time. A changed value therefore reaches another assembly only after that assembly is
    /// rebuilt.
    /// </summary>
    public static class ViewIdentifiers
    {
        public const string LoadingIndicator = "recipes_overview_loading_indicator";
        public const string ButtonItem = "recipes_buttonitem";

        public static class Detail
        {
            public const string HeaderItem = "recipe_detail_header_title";
            public const string IngredientsItem = "recipes_detail_ingredients";
            public const string HorizontalVideoPhoneList = "recipe_video_horizontal_listview";
            public const string VideoItem = "recipe_video_item";
            public const string HintNotification = "snackbar_text";
            public const string IngredientsIncreaseServings = "recipe_ingredients_servicing_increase";
            public const string IngredientsDecreaseServings = "recipe_ingredients_servicing_decrease";
            public const string HealthFactItem = "recipes_detail_health_fact_item";
            public const string HealthFactSubItem = "recipes_detail_health_fact_sub_item";
            public const string HealtFactExpandButton = "recipes_detail_health_facts_expand_button";
            public const string HealthFactShowEncyclopediaButton = "recipes_detail_health_facts_child_item_more_information_button";
            public const string HealthEncyclopediaImage = "recipes_health_encyclopedia_image";
            public const string PlayRootItem = "recipes_video_player_root";
            /// <summary>
            /// This value is the bare word close, without the recipes_ or recipe_ prefix its
            /// neighbours carry.
            /// </summary>
            public const string CloseButton = "close";
            public const string VideoOverlay = "recipes_video_player_overlay";
            public const string PrintButton = "recipes_detail_toolbar_print";
            public const string PurchaseListPrintButton = "recipes_shoppinglist_toolbar_print";
            public const string PurchaseListFridgeButton = "recipes_shoppinglist_toolbar_fridge";
        }

        public static class Login
        {
            /// <summary>
            /// LoginButtonStart and LoginButton hold different values, so they are not
            /// interchangeable despite the similar names.
            /// </summary>
            public const string AcceptTermsButton = "acceptButton";
            public const string LoginButtonStart = "loginButton";
            public const string LoginButton = "login_confirm";
            public const string LoginAllowNotificationView = "login_allownotification";
        }

        public static class Overview
        {
            /// <summary>
            /// The same value is also assigned to PurchaseList.SummaryList and
            /// SearchFilter.FilterListView, so a lookup by this string cannot tell the three apart.
            /// Editing one constant leaves the other two unchanged.
            /// </summary>
            public const string List = "recipes_list";
            public const string ListItem = "recipes_overview_listitem";
            public const string ListItemThumbnail = "recipes_overview_item_thumbnail";
            public const string ListItemTitle = "recipes_overview_item_title";
            public const string ListButtons = "recipes_overview_buttons";
            public const string ViewPager = "recipes_viewpager";
            public const string ViewPagerTitle = "recipes_viewpager_title_textview";
            public const string TagText = "recipes_tag_textview";
            
            public static class PurchaseList
            {
                public const string PurchaseListOverviewButton = "recipes_overview_shoppinglist_element";
                public const string PurchaseListByRecipeItem = "purchase_list_recipe_item";
                public const string PurchaseListByGrocery = "recipes_grocery_cell";
                public const string SummaryList = "recipes_list";

                public static class FridgePreparation
                {
                    public const string List = "recipes_overview_shoppinglist_fridgepreparation_list";
                }
            }
            public static class Slideshow
            {
                /// <summary>
                /// Unlike most constants here, these values are readable titles with spaces,
                /// parentheses and non-ASCII letters rather than snake_case identifiers.
                /// </summary>
                public const string TitleList = "Hello UI Test (List)";
                public const string TitleRecipe = "Hello UI Test (Recipe)";
                public const string TitleVideo = "Hello UI Test (Video)";
                public const string TitleRecipeDetail = "Kaffee-Cheesecake";
                public const string FirstListItemTitle = "Nürnberger Lebkuchen";
                public const string MockedFirstListItemTitle = "Rote-Bete-Gnocchi mit Salbei und Parmesan";
            }


        }

        public static class SearchFilter
        {
            public const string SearchButton = "recipes_overview_toolbar_search";
            public const string SearchWelcomeView = "recipes_search_welcome_view";
            public const string FilterButton = "recipes_search_welcome_filter_button";
            public const string FilterToolbarButton = "recipes_overview_toolbar_filter";
            public const string FilterListView = "recipes_list";
        }
        
        public static class Video
        {
            /// <summary>
            /// Each constant names a title by its position, first or last, on page 1 or page 2.
            /// </summary>
            public const string FirstHowToVideoInPage1 = "Röstzwiebeln selbst herstellen";
            public const string FirstHowToVideoInPage2 = "Biskuitteig richtig rollen";
            public const string LastHowToVideoInPage1 = "Avocado entkernen und schneiden";
            public const string LastHowToVideoInPage2 = "Schokoladenglasur herstellen";
        }
    }
}
