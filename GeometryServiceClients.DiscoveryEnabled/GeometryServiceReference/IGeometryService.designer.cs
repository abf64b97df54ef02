namespace GeometryServiceClients.DiscoveryEnabled.GeometryServiceReference {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="GeometryServiceReference.IGeometryService")]
    public interface IGeometryService {
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeometryService/GetCircleArea", ReplyAction="http://tempuri.org/IGeometryService/GetCircleAreaResponse")]
        double GetCircleArea(Circle circ);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeometryService/GetRectangleArea", ReplyAction="http://tempuri.org/IGeometryService/GetRectangleAreaResponse")]
        double GetRectangleArea(Rectangle rect);
    }
}
