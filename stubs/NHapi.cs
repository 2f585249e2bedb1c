// Stand-in for nHapi, the HL7 v2 library that no registry here serves. BizComponent_OMP.cs names
// these namespaces in its using lines and calls nothing in them, so they are declared empty.
namespace NHapi.Base.Model { }
namespace NHapi.Base.Parser { }
namespace NHapi.Model.V24.Datatype { }
namespace NHapi.Model.V24.Message { }
namespace NHapi.Model.V24.Group { }
namespace NHapi.Model.V24.Segment { }
