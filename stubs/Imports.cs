// Stands in for the GeneXus runtime's namespaces that the generated files only import.
namespace GeneXus.Metadata { }
namespace GeneXus.Resources { }
namespace GeneXus.Cache { }
namespace GeneXus.Search { }
namespace GeneXus.Data.NTier.ADO { }
