// Stand-in for the adapter host's plug-in contract, which is not to be had here. The host creates
// each component through these types; nothing in this project calls a member of either.
namespace IxviTra.Adapter.BizComponent.Base
{
    public interface IBizComponent
    {
    }

    public class BaseBizComponent
    {
    }
}
