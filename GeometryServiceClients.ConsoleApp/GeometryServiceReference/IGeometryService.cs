namespace GeometryServiceClients.ConsoleApp.GeometryServiceReference {
    
    
    /// <summary>
    /// NOTA: è possibile che il codice venga generato automaticamente.  Le modifiche apportate a questo file potrebbero causare un comportamento non corretto e andranno perse se
    /// il codice viene rigenerato.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="GeometryServiceReference.IGeometryService")]
    public interface IGeometryService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeometryService/GetCircleArea", ReplyAction="http://tempuri.org/IGeometryService/GetCircleAreaResponse")]
        double GetCircleArea(Circle circ);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeometryService/GetRectangleArea", ReplyAction="http://tempuri.org/IGeometryService/GetRectangleAreaResponse")]
        double GetRectangleArea(Rectangle rect);
    }
}
