namespace Obberio.Execution.NotSupported {
    public class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
    }
}
