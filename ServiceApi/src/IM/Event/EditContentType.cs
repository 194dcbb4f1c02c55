/*
 * Kinds of edit applied to content: add, delete or modify.
 */
namespace ServiceApi.IM.Event
{
    public enum EditContentType
    {
        AddContent,

        DeleteContent,

        EditContent,
    }
}
