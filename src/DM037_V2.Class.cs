// ContactSorter2.cs names this namespace in a using, but every type that file uses is declared
// elsewhere (ContactManager and ModelCatalog in the global namespace, DBT_DCONTACT in
// DM037_V2.Model). The namespace is declared here, without members, so that the using resolves.
namespace DM037_V2.Class
{
}
