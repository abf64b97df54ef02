/*
 * Carries a circle's radius as a data contract for DataContractSerializer.
 */
using System.Runtime.Serialization;

namespace GeometryServiceLibrary.DataTransferObjects
{
    [DataContract]
    public class Circle
    {
        private double radius;

        /// <summary>
        /// Radius, not the private field, is what gets serialized.
        /// </summary>
        [DataMember]
        public double Radius
        {
            get { return radius; }
            set { radius = value; }
        }
      
    }
}
