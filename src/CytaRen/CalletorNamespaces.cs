// Namespaces that pages import but from which they use no type; declared here, in the site's own
// compilation, so that those using directives resolve.
namespace Calletor.Common { }
namespace Calletor.MumsQuery { }
namespace Calletor.JSONModels { }
namespace CytaRen.BLL.Cms { }
namespace CytaRen.Properties { }
