// Namespaces that Users/Report_competition.aspx.cs imports; no type of theirs is used.
namespace CytaRen.BLL.Cms { }
namespace CytaRen.Properties { }
