/*
 * Definition of a SQL action whose result goes to a CSV file: it adds the output file name
 * parameter, shows it in the tooltip and, in local mode, adds the file to the action's file list.
 */
using System.Collections;

namespace DalvoTra.EtlFlowDesigner._Standard
    {
    /// <summary>
    /// Summary description for CxSqlToCsvActionDefinition.
    /// </summary>
    public class CxSqlToCsvActionDefinition : CxAbstractSqlActionDefinition
        {
        protected string m_OutputFileName = "";

        public CxSqlToCsvActionDefinition( CxEtl etl ) : base( etl )
            {
            }


        #region Parameters

        public string OutputFileName
            {
            get{ return m_OutputFileName; }
            set{ m_OutputFileName = value; }
            }

        #endregion Parameters


        #region Overrides

        public override int GetImageIndex()
            {
            return 8;
            }

        public override string GetToolTip()
            {
            return base.GetToolTip () + "\nOutput file: " + m_OutputFileName;
            }

        /// <summary>
        /// Builds on the base list. In local mode only, it adds the output file as an absolute
        /// path, resolved against the ETL file path, and marks it with NeedProcess set to the
        /// string "False".
        /// </summary>
        public override IList GetFileList()
            {
            IList list = base.GetFileList();

            if( CxEtl.Etl.Local )
                {
                CxAbstractTransferFile2 csv = new CxAbstractTransferFile2( 
                    CxUtils.ConvertIntoAbsolutePath( OutputFileName, CxEtl.Etl.GetFilePath() ), 
                    "", "", true, CxEtl.Etl.GetFilePath(), "", this );

                csv.NeedProcess = bool.FalseString;
                list.Add( csv );
                }

            return list;
            }

        /// <summary>
        /// Returns true unconditionally, so safe stop is always offered for this action.
        /// </summary>
        public override bool IsSafeStopEnable()
            {
            return true;
            }

        #endregion Overrides
        }
    }
