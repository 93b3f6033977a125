/*
 * Describes failures when starting an ETL run, built either from an NxEtlRunError code or from
 * free text. Free-text messages end with a note that the run state is undetermined, except when
 * the two-argument form gets CommandFileFailure.
 */
using System;

namespace DalvoTra.EtlFlowDesigner
{
    public class ExEtlRunException : ExPlannedException
    {
        protected NxEtlRunError m_EtlRunError;

        public ExEtlRunException(NxEtlRunError error, string id) : base(ComposeErrorMessage(error, id))
        {
            m_EtlRunError = error;
        }

        /// <summary>
        /// This form leaves EtlRunError at its default. An empty message gives "Unspecified error
        /// occurred." followed by the undetermined-state note.
        /// </summary>
        public ExEtlRunException(string message) : base((CxUtils.NotEmpty(message) ? "Error occured during ETL start:\r\n" + message : "Unspecified error occurred.") +
                                                        "\r\n\r\nETL running state is undetermined.")
        {

        }

        /// <summary>
        /// CommandFileFailure leaves the undetermined-state note off; every other code appends it.
        /// </summary>
        public ExEtlRunException(string message, NxEtlRunError etlRunError) : base(
            (CxUtils.NotEmpty(message) ? "Error occured during ETL start:\r\n" + message : "Unspecified error occurred.") +
            (etlRunError != NxEtlRunError.CommandFileFailure ? "\r\n\r\nETL running state is undetermined." : ""))
        {
            m_EtlRunError = etlRunError;
        }

        public NxEtlRunError EtlRunError
        {
            get { return m_EtlRunError; }
        }

        protected static string ComposeErrorMessage(NxEtlRunError error, string id)
        {
            // The ETL name is read before the switch, so every code accesses CxEtl.Etl, even codes
            // whose text does not use the name.
            string etlName = CxEtl.Etl.Name;
            switch (error)
            {
                case NxEtlRunError.InvalidFileExtension:
                    // Both extensions appear upper-cased, as ETLX and ETL.
                    return String.Format("To run ETL file please save it with either {0} or {1} extension.", "etlx".ToUpper(), "etl".ToUpper());
                case NxEtlRunError.CommandFileFailure:
                    return "Command file execution failed.";
                case NxEtlRunError.ResultFileBadFormed:
                    return "Result file from the GS ETLRunner is bad formed.\r\nETL running state is undetermined.";
                case NxEtlRunError.ResultFileAbsent:
                    return "There is no expected result file from the GS ETLRunner.\r\nETL running state is undetermined.";
                case NxEtlRunError.EtlAlreadyOpen:
                    return "ETL " + etlName + " has open instance.\r\nSelect \"Join open ETL\" radio button and try again if you want to join to this instance.";
                case NxEtlRunError.NoOpenEtl:
                    return "There no open instance of ETL " + etlName + ".\r\nDeselect \"Join open ETL\" radio button and try again.";
                case NxEtlRunError.EtlPreventedFromRun:
                    return "ETL " + etlName + " prevented from run because of previous failure.\r\nSelect \"Ignore previous failure\" radio button and try again.";
                // A code without a case yields an empty message.
                default:
                    return "";
            }
        }
    }
}
