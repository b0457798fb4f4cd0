namespace BradeRia.Models
{
    /// <summary>
    /// The option-list IDs of the UPC page, as their language entries are named.
    /// </summary>
    public enum ST_LIST
    {
        ID_STLIST_UPAENA,
        ID_STLIST_UPAAD2,
        ID_STLIST_UPAAD5,
        ID_STLIST_MHUPAAD2OF5,
        ID_STLIST_UPACHK,
        ID_STLIST_UPAPRE,
        ID_STLIST_UPEENA,
        ID_STLIST_UPEAD2,
        ID_STLIST_UPEAD5,
        ID_STLIST_MHUPEAD2OF5,
        ID_STLIST_UPECHK,
        ID_STLIST_UPEPRE,
        ID_STLIST_UPETOUPCA
    }
}
