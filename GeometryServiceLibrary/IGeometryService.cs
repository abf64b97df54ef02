/*
 * Declares the two callable service operations, each taking a data-contract shape and returning
 * its area.
 */
using GeometryServiceLibrary.DataTransferObjects;
using System.ServiceModel;

namespace GeometryServiceLibrary
{
    [ServiceContract]
    public interface IGeometryService
    {
        [OperationContract]
        double GetCircleArea(Circle circ);

        [OperationContract]
        double GetRectangleArea(Rectangle rect);
    }
}
