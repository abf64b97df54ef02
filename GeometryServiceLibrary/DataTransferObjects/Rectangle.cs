/*
 * Data contract carrying a rectangle's two side lengths, A and B, which serialize as plain stored
 * values without checks.
 */
namespace GeometryServiceLibrary.DataTransferObjects
{
    using System.Runtime.Serialization;

    [DataContract]
    public class Rectangle
    {
        private double a, b;

        [DataMember]
        public double A
        {
            get { return a; }
            set { a = value; }
        }

        [DataMember]
        public double B
        {
            get { return b; }
            set { b = value; }
        }
    }
}
