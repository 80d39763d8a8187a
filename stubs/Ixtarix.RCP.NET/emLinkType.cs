// Stand-in for the ERP's client library Ixtarix.RCP.NET, which is not here: only the link type
// that the example and the tests pass.
namespace Ixtarix.RCP.NET
{
    public enum emLinkType
    {
        Http
    }
}
