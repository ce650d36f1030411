namespace Torrito.UserAccount.Droid
{
    /// <summary>
    /// The view types of the user form's rows. A field row's type is its UserFormFieldTypeEnum
    /// number, so the field values equal those; section and title rows come after them.
    /// </summary>
    public enum FieldViewTypeEnum
    {
        STRING = 0,
        INT = 1,
        DATE = 2,
        BOOLEAN = 3,
        PHONE = 4,
        DROP_DOWN_LIST = 5,
        DROP_DOWN_LIST_TITLE = 6,
        PASSWORD = 7,
        EMAIL = 8,
        SECTION = 9,
        TITLE = 10
    }

    /// <summary>
    /// The view type of the form's action button row; distinct from every FieldViewTypeEnum value.
    /// </summary>
    public enum ButtonType
    {
        AccountButton = 11
    }
}
