/*
 * Implements the service contract by computing each area straight from the received data object's
 * fields.
 */
using GeometryServiceLibrary.DataTransferObjects;
using System;
using System.ServiceModel;

namespace GeometryServiceLibrary
{
    public class GeometryService : IGeometryService
    {
        public double GetCircleArea(Circle circ)
        {
            // Example: radius 2 gives π·4 ≈ 12.566.
            return Math.PI * Math.Pow(circ.Radius, 2);
        }

        public double GetRectangleArea(Rectangle rect)
        {
            return rect.A * rect.B;
        }
    }
}
