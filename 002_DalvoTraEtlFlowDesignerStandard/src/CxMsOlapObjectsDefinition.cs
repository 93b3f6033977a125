/*
 * Holds the set of MS OLAP objects (cubes, dimensions or mining models) chosen for processing, and
 * turns that set to and from one comma-joined string. Setting ObjectString parses the stored names
 * and marks them selected. If a Connection is set, it then merges in the objects found on the
 * server, which are added unselected. ObjectType and Connection must therefore be assigned before
 * ObjectString is set. The dialog reads Objects, edits them in a grid and writes back only the
 * selected rows.
 */
using System;
using System.Collections;
using System.Text;


namespace DalvoTra.EtlFlowDesigner._Standard
{    
  public class CxMsOlapObjectsDefinition : CxAbstractDefinition
  {
    public const string ICON_CUBE = "0";
    public const string ICON_CUBE_PARTITION = "1";
    public const string ICON_CUBE_VIRTUAL = "2";
    public const string ICON_DIMENSION = "3";
    public const string ICON_MINING_MODEL = "4";
    public const string ICON_UNDEFINED = "5";
    public const string ICON_CUBE_LINKED = "6";
    
    public CxMsOlapObjectsDefinition()
    {
    }

    protected NxMsOlapObjectType m_ObjectType = NxMsOlapObjectType.Cube;
    public NxMsOlapObjectType ObjectType
    {
      get
      {
        return m_ObjectType;
      }
      set
      {
        m_ObjectType = value;
      }
    }

    protected IList m_Objects = new ArrayList();
    public IList Objects
    {
      get
      {
        return m_Objects;
      }
    }

    protected CxMsOlapConnectionDefinition m_Connection = null;
    public CxMsOlapConnectionDefinition Connection
    {
      get
      {
        return m_Connection;
      }
      set
      {
        m_Connection = value;
      }
    }

    public string ObjectString
    {
      get
      {
        return ComposeObjectString();
      }
      set
      {
        DecomposeObjectString(value);
      }
    }

    /// <summary>
    /// Joins each object's ToString with commas and trims trailing commas, e.g. "A" and "B" give
    /// "A,B"; an empty list gives "".
    /// </summary>
    protected string ComposeObjectString()
    {
      StringBuilder sb = new StringBuilder();

      foreach(CxMsOlapObjectDefinition objectDefinition in Objects)
      {
        sb.Append(objectDefinition.ToString());
        sb.Append(',');
      }
      return sb.ToString().TrimEnd(new char[]{','});
    }

    /// <summary>
    /// Items parsed from the string keep their order and stay first; unmatched server objects are
    /// appended after them.
    /// </summary>
    protected void DecomposeObjectString(string objectString)
    {
      IList objectList = CxUtils.DecomposeWithSeparator(objectString, ",");
      
      foreach (string item in objectList)
      {
        CxMsOlapObjectDefinition objectDefinition = new CxMsOlapObjectDefinition(ObjectType, item);
        objectDefinition.Selected = "true";
        // Stays undefined unless a server object with the same Name and SubObjectName is found
        // below.
        objectDefinition.Icon = CxMsOlapObjectsDefinition.ICON_UNDEFINED;
        Objects.Add(objectDefinition);
      }
      // A failure here shows an error dialog, but the parsed items already added to Objects
      // remain.
      try
      {
        ArrayList olapObjectList = new ArrayList();
        if(Connection != null)
        {
          IList msOlapObjects = CxMsOlapUtils2.GetMsOlapObjects(Connection, ObjectType);
          // Cubes are grouped so regular cubes come first, then virtual, then linked, each group
          // keeping server order.
          if(ObjectType == NxMsOlapObjectType.Cube)
          {
            IList cubesList = new ArrayList();
            IList virtualCubesList = new ArrayList();
            IList linkedCubesList = new ArrayList();
            foreach (CxMsOlapUtils2.CxMsOlapObject cube in msOlapObjects)
            {
              CxMsOlapObjectDefinition cubeDef = new CxMsOlapObjectDefinition(ObjectType, cube.Name);
              cubeDef.SubClassType = cube.SubClassType;
              IList curList = 
                (cubeDef.SubClassType == "Virtual") ? virtualCubesList :
                (cubeDef.SubClassType == "Linked") ? linkedCubesList :
                cubesList;
              curList.Add(cubeDef);
              IList cubePartitions = cube.ChildObjects;
              // Partitions get their own rows, named "cube.partition", only when a cube has more
              // than one child.
              if(cubePartitions.Count > 1)
              {
                foreach (CxMsOlapUtils2.CxMsOlapObject partition in cubePartitions)
                {
                  CxMsOlapObjectDefinition cubePartitionDef = new CxMsOlapObjectDefinition(ObjectType, cube.Name + "." + partition.Name);
                  curList.Add(cubePartitionDef);
                }
              }
            }
            olapObjectList.AddRange(cubesList);
            olapObjectList.AddRange(virtualCubesList);
            olapObjectList.AddRange(linkedCubesList);
          }
          else
          {
            foreach (CxMsOlapUtils2.CxMsOlapObject obj in msOlapObjects)
            {
              CxMsOlapObjectDefinition newObject = new CxMsOlapObjectDefinition(ObjectType, obj.Name);
              olapObjectList.Add(newObject);
            }
          }
        }
        // A stored item matching this server object takes its SubClassType and gets a real icon;
        // otherwise the server object is added unselected.
        foreach(CxMsOlapObjectDefinition odef in olapObjectList)
        {
          bool found = false;
          foreach(CxMsOlapObjectDefinition dbOdef in Objects)
            if(dbOdef.Name == odef.Name && dbOdef.SubObjectName == odef.SubObjectName)
            {
              dbOdef.SubClassType = odef.SubClassType;
              dbOdef.Icon = CxMsOlapObjectDefinition.GetIconIndex(ObjectType, dbOdef.SubObject, dbOdef.SubClassType);
              found = true;
              break;
            }
          if(!found)
          {
            odef.Selected = "false";
            Objects.Add(odef);
          }
        }
      }
      catch(Exception e)
      {
        CxExceptionHandler.ShowThreadExceptionDialog(e);
      }
    }
    
    /// <summary>
    /// No property of this definition is editable through the base class.
    /// </summary>
    protected override bool IsEditable(string name)
    {
      return false;
    }

    public string[] GetProcessTypes()
    {
      // Cubes and mining models share one pair of process types; any other type gets null.
      if (ObjectType == NxMsOlapObjectType.Cube)
        return new string[] { "Full Process", "Refresh Data" };
      if (ObjectType == NxMsOlapObjectType.Dimension)
        return new string[] { "Rebuild Structure", "Incremental Update" };
      else if (ObjectType == NxMsOlapObjectType.MiningModel) 
        return new string[] { "Full Process", "Refresh Data" };
      else
        return null;
    }

    public string ObjectTypeName
    {
      get
      {
        return 
          ObjectType == NxMsOlapObjectType.Cube      ? "Cube" : 
          ObjectType == NxMsOlapObjectType.Dimension ? "Dimension" : 
          ObjectType == NxMsOlapObjectType.MiningModel ? "Mining Model" : "";
      }
    }
  }
}
