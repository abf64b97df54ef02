namespace GeometryServiceClients.DiscoveryEnabled.GeometryServiceReference {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Circle", Namespace="http://schemas.datacontract.org/2004/07/GeometryServiceLibrary.DataTransferObjects")]
    public partial class Circle : object {
        
        private double RadiusField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Radius {
            get {
                return this.RadiusField;
            }
            set {
                this.RadiusField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Rectangle", Namespace="http://schemas.datacontract.org/2004/07/GeometryServiceLibrary.DataTransferObjects")]
    public partial class Rectangle : object {
        
        private double AField;
        
        private double BField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double A {
            get {
                return this.AField;
            }
            set {
                this.AField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double B {
            get {
                return this.BField;
            }
            set {
                this.BField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IGeometryServiceChannel : IGeometryService, global::System.ServiceModel.IClientChannel {
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GeometryServiceClient : global::System.ServiceModel.ClientBase<IGeometryService>, IGeometryService {
        
        public GeometryServiceClient() {
        }
        
        public GeometryServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GeometryServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GeometryServiceClient(string endpointConfigurationName, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GeometryServiceClient(global::System.ServiceModel.Channels.Binding binding, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public double GetCircleArea(Circle circ) {
            return base.Channel.GetCircleArea(circ);
        }
        
        public double GetRectangleArea(Rectangle rect) {
            return base.Channel.GetRectangleArea(rect);
        }
    }
}
