// Stand-in for the Dundas.Olap.Data assembly, which can't be had: the data provider interface
// that OlapClient.DataProvider takes and one provider to hand it. It holds and serves no data.
namespace Dundas.Olap.Data
{
    /// <summary>
    /// A source of OLAP data for the manager.
    /// </summary>
    public interface IDataProvider
    {
    }

    /// <summary>
    /// Stand-in data provider: it connects to nothing and holds no cubes.
    /// </summary>
    public class StandInDataProvider : IDataProvider
    {
    }
}
