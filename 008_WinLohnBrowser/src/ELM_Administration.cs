/*
 * Keeps track of salary declaration and contract synchronisation requests stored as XML files, and
 * of the responses received for them, and shows both in a TreeView and a DataGridView.
 * InitRequestXmlToList reads the request folder into a static cache of FilesInfos and builds a
 * three-level tree: one root per request file whose Tag holds its FilesInfos, one node per
 * addressee group, and one node per institution. Each action handler resolves the root of the
 * selected node into the shared MainInfo field through InitMainInfosFromTreeRoot, passes the
 * request to the transmitter on DB, and then writes the saved RequestID back.
 * InitResponseXmlToList gathers every response file that mentions the request's RequestID into
 * MainInfo and fills the grid, whose rows depend on the level and group name of the selected node.
 * InitDB and SetImageList must run before the tree or grid is built, because the other methods use
 * the controls, the DB object and the image list stored there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Brirelio.Elm.Transmitter;
using System.Xml.Serialization;

namespace WinLohnBrowser
{
    /// <summary>
    /// Most members read MainInfo and _Tr.SelectedNode instead of taking parameters, so the
    /// selection and the resolved request must belong together when the grid code runs. Each public
    /// handler therefore resolves MainInfo from the tree again before it uses it, rather than
    /// trusting a value left by an earlier call.
    /// </summary>
    public class ELM_Administration
    {

        /// <summary>
        /// Supplies the transmitter (Transm), the text lookup, the dialog helper (DLG), the Admin
        /// instance and the replacement-declaration flags. It is set only by InitDB and
        /// dereferenced without null checks, so InitDB has to run before any handler or list
        /// builder.
        /// </summary>
        DBclass DB = null;

        private SalaryDeclaration SalDec = null;

        /// <summary>
        /// Tree that InitRequestXmlToList fills. The grid builders read its SelectedNode for level,
        /// Name and Tag, so a node must be selected whenever the grid is filled.
        /// </summary>
        private TreeView _Tr = null;
        /// <summary>
        /// Grid handed to InitResponseXmlToList after a receipt has been fetched in
        /// Quittung_Abhollen.
        /// </summary>
        private DataGridView _Gr = null;

        /// <summary>
        /// Static, so one image list given to SetImageList serves every instance. eImg values index
        /// into it for tree icons and grid status cells, which means its images must be in eImg
        /// order and it must be set before any tree or grid is built.
        /// </summary>
        private static ImageList _imageList = null;
        public int ActGridRow = 0;

        /// <summary>
        /// Request of the most recently resolved tree root, or null when that root carries no
        /// FilesInfos Tag. It refers to the same object as the cached entry in RequestFilesObj, so
        /// status, result and fault data added by InitResponseXmlToList stay on that cache entry
        /// after the selection changes.
        /// </summary>
        public FilesInfos MainInfo = null;

        /// <summary>
        /// Static cache of request files, kept between calls of InitRequestXmlToList and shared by
        /// all instances. A null value makes the next call rebuild it from the folder. Entries are
        /// sorted newest first and also carry the parsed request and any response data attached
        /// later.
        /// </summary>
        private static List<FilesInfos> RequestFilesObj = null;

        /// <summary>
        /// Column indexes of the response grid. Cells are addressed as Cells[(int)eCol.X], so the
        /// grid's columns must be laid out in exactly this order. ShowColumns leaves index 0
        /// (Status) visible at all times and switches the other columns on per tree level.
        /// </summary>
        public enum eCol
        {
            Status=  0,
            Pdf = 1,
            PersonalNr = 2,
            Name = 3,
            Vorname = 4,
            Eintritt = 5,
            InstIDRef = 6,
            Meldung = 7,
            Quittung = 8,
            Freigeben = 9,
            Resultat = 10,
            RequestID = 11,
            JobKey = 12,
            DeclarationID = 13,
        }

        /// <summary>
        /// The values 1 (Lohnmeldung) and 7 (VorabgleichStammdaten) are the ones
        /// InitRequestXmlToList stores in FilesInfos.RequestType. The rest of the class tests
        /// RequestType against these as literal numbers rather than through the enum.
        /// </summary>
        public enum eElmTypes
        {
            None0 = 0,
            Lohnmeldung = 1,
            QuittungLohnmeldung = 2,
            None3 = 3,
            ResultatAbfragen = 4,
            None5 = 5,
            None6 = 6,
            VorabgleichStammdaten = 7,
            QuittungVorabgleich = 8,
            ResultatVorabgleich = 9,
            ErreichbarkeitPrüfen = 10,
            InteroperabilitätPprüfen = 11,
        }

        /// <summary>
        /// Indexes into the image list set by SetImageList, in the order of its images.
        /// </summary>
        public enum eImg
        {
            Fragezeichen = 0,
            GrueneHackenOK = 1,
            IExplorer = 2,
            Info = 3,
            Keys = 4,
            RotesX = 5,
            Schloss = 6,
            Schluessel = 7,
            RoteHackenOK = 8,
            URL = 9,
            Warning = 10,
            RequestResponse = 11,
            Waiting = 12,
        }

        /// <summary>
        /// Stores the database object and the two controls, and takes the salary declaration object
        /// from DB. The image list is not set here; SetImageList is a separate step that also has
        /// to run before the tree is built.
        /// </summary>
        public void InitDB(DBclass DBin, TreeView Tree, DataGridView Grid)
        {
            DB = DBin;
            SalDec = DB.SD;
            _Tr = Tree;
            _Gr = Grid;
        }

        /// <summary>
        /// Drops the static cache, so the next InitRequestXmlToList treats every file as new.
        /// Creation times are read again, Status goes back to 0, and response data attached to the
        /// old entries is gone until responses are loaded again.
        /// </summary>
        public void FreeRequestFilesObj()
        {
            RequestFilesObj = null;
        }

        /// <summary>
        /// Enables or disables the actions of the Verwalten menu for the selected node, based on
        /// whether the request was sent and on what its status responses report. The state comes
        /// from MainInfo as last loaded by InitResponseXmlToList, so statuses that have not been
        /// loaded leave the receipt action as the only follow-up.
        /// </summary>
        public void InitContextMenuStrip(TreeView ShowTree, Verwalten ClassVerwalten)
        {
            // Nodes with an empty Name are placeholders: the empty-folder node and the nodes of
            // unreadable files. No menu state is computed for them and the previous enablement
            // stays as it is.
            if (ShowTree.SelectedNode == null || string.IsNullOrEmpty(ShowTree.SelectedNode.Name)) return;

            TreeNode MainNode = InitMainInfosFromTreeRoot(ShowTree.SelectedNode);
            if (MainNode == null || MainInfo == null) return;

            // A request counts as sent once the response of its own type (the salary response for
            // 1, the contract response for 7) carries a non-empty JobKey. Sending is then
            // disabled, so a job cannot be submitted twice from the menu.
            bool RequestSent = false;
            if (MainInfo.RequestType == 1 && MainInfo.SalaryResponse != null && !string.IsNullOrEmpty(MainInfo.SalaryResponse.JobKey))
                RequestSent = true;
            else if (MainInfo.RequestType == 7 && MainInfo.ContractResponse != null && !string.IsNullOrEmpty(MainInfo.ContractResponse.JobKey))
                RequestSent = true;
            
            ClassVerwalten.SetSendenFuncEnabled(!RequestSent);   
    
            // The flag ends up true when a receipt is still worth fetching. Traces: no status
            // responses gives true, and the receipt item follows RequestSent; statuses present and
            // all JobFinished gives false; any status with JobFinished false on a sent request
            // gives true. A request that was not sent but has statuses gives false, because both
            // loop tests require RequestSent.
            bool IsJobFinished = true;
            if (MainInfo.StatusResponseList != null && MainInfo.StatusResponseList.Count > 0 )
            {
                IsJobFinished = false;
                int i = 0;
                for (; i < MainInfo.StatusResponseList.Count; i++)
                {
                    if (RequestSent && MainInfo.StatusResponseList[i].SalaryStatusResponse != null && !MainInfo.StatusResponseList[i].SalaryStatusResponse.JobFinished)
                    {
                        IsJobFinished = true;
                        break;
                    }
                    else if (RequestSent && MainInfo.StatusResponseList[i].ContractStatusResponse != null && !MainInfo.StatusResponseList[i].ContractStatusResponse.JobFinished)
                    {
                        IsJobFinished = true;
                        break;
                    }
                }

                ClassVerwalten.SetQuittungFuncEnabled(IsJobFinished);
            }
            else
                ClassVerwalten.SetQuittungFuncEnabled(RequestSent);
            
            // Completion, result and replacement become available only for a sent request whose
            // loaded statuses all report a finished job. Example: two status responses, both with
            // JobFinished true, leave IsJobFinished false and enable all three.
            if (RequestSent && !IsJobFinished )
            {
                ClassVerwalten.SetCompletionFuncEnabled(true);
                ClassVerwalten.SetResultatFuncEnabled(true);
                ClassVerwalten.SetErsatzmeldungFuncEnable(true);

                // Replacement is switched off again when the first tax-at-source addressee is
                // marked ProcessByDistributor. The test is the same on every pass, so it depends
                // only on the request and not on the status entry, and it reads
                // SalaryRequest.Job.Addressees without null checks.
                for (int i = 0; i < MainInfo.StatusResponseList.Count; i++)
                {
                    if (MainInfo.SalaryRequest.Job.Addressees.TaxAtSource != null && MainInfo.SalaryRequest.Job.Addressees.TaxAtSource.Length > 0 && ((ControlsType)MainInfo.SalaryRequest.Job.Addressees.TaxAtSource[0]).ProcessByDistributor)
                        ClassVerwalten.SetErsatzmeldungFuncEnable(false);
                }

            }
            else
            {
                ClassVerwalten.SetCompletionFuncEnabled(false);
                ClassVerwalten.SetResultatFuncEnabled(false);
                ClassVerwalten.SetErsatzmeldungFuncEnable(false);
            }

            // PDF creation is offered only on institution nodes of the AHV and Lohnausweis groups,
            // whose keys are the group text followed by "-IDRef" as set in
            // AddTreeNodesJobAddressees.
            if (ShowTree.SelectedNode.Name=="AHV-IDRef" || ShowTree.SelectedNode.Name=="Lohnausweis-IDRef")
                ClassVerwalten.SetPdfDateiErstellenFuncEnabled(true);
            else 
                ClassVerwalten.SetPdfDateiErstellenFuncEnabled(false);
            
        }

        /// <summary>
        /// Sends the selected request through the transmitter again and rebuilds the tree
        /// afterwards. RequestType 1 goes to UCase1, 7 goes to UCase7; any other type sends nothing
        /// but still triggers the rebuild.
        /// </summary>
        public void DateiSendenEIV(TreeView ShowTree)
        {
            if (ShowTree.SelectedNode == null || string.IsNullOrEmpty(ShowTree.SelectedNode.Name)) return;

            TreeNode MainNode = InitMainInfosFromTreeRoot(ShowTree.SelectedNode);
            // The root node is needed only to set MainInfo. A null MainInfo means the root belongs
            // to an unreadable file.
            if ( MainInfo == null) return;

            // The transmitter is told which request file to use before GetRequestFileName is asked
            // for the name passed to the send call, so these two calls must stay in this order.
            DB.Transm.SetUserInputReqResFileName(MainInfo.FileName);
            // The ID is saved and written back after the call, so MainInfo keeps the RequestID on
            // which the root node's Name and the response matching in InitResponseXmlToList are
            // based. This line reads SalaryRequest for both request types, since type 7 entries
            // also have a parsed SalaryRequest.
            string OldRequestID = MainInfo.SalaryRequest.RequestContext.RequestID;

            if (MainInfo.RequestType == 1)
            {
                DB.Transm.UCase1_LohnmeldungSenden(null, DB.Transm.GetRequestFileName());
            }
            else if (MainInfo.RequestType == 7)
            {
                DB.Transm.UCase7_VorabgleichStammdatenSenden(null, DB.Transm.GetRequestFileName());
            }
            MainInfo.SalaryRequest.RequestContext.RequestID = OldRequestID;
            
            string SelText = null;

            if (ShowTree.SelectedNode != null)
                SelText = ShowTree.SelectedNode.FullPath;

            // Rebuilding the tree through DB.Admin replaces every node. The old selection is lost
            // and has to be looked up again by its path.
            DB.Admin.InitRequestXmlToList(DB.Transm.RequestXmlPath, DB.Transm.ResponseXmlPath, false);
            
            // Only root nodes are compared. The old selection comes back only if it was a root;
            // for a group or institution node the path has further segments, no root matches, and
            // the first node that InitRequestXmlToList selected stays selected.
            if (SelText != null)
            {
                foreach (TreeNode node1 in ShowTree.Nodes)
                {
                    if (node1.FullPath == SelText)
                    {
                        ShowTree.Focus();
                        ShowTree.SelectedNode = node1;
                        ShowTree.SelectedNode.ExpandAll();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the processing receipt (status) of a sent request and reloads all responses of
        /// that request into the grid at root level.
        /// </summary>
        public void Quittung_Abhollen(TreeView ShowTree)
        {
            if (ShowTree.SelectedNode == null || string.IsNullOrEmpty(ShowTree.SelectedNode.Name)) return;

            TreeNode MainNode = InitMainInfosFromTreeRoot(ShowTree.SelectedNode);
            // Without the response that carries the JobKey there is nothing to ask a receipt for,
            // so the method stops here for both request types.
            if (MainInfo.RequestType == 1 && (MainInfo == null || MainInfo.SalaryResponse == null)) return;
            if (MainInfo.RequestType == 7 && (MainInfo == null || MainInfo.ContractResponse == null)) return;

            DB.Transm.SetUserInputReqResFileName(MainInfo.FileName);
            // Passes the request file name and the marker "2" to the transmitter before the
            // receipt call. Result fetching uses "3" in the same place, so each step is given its
            // own marker.
            DB.Transm.ChangeRequesResponseFileName(DB.Transm.GetRequestFileName(), "2");

            // Saved and written back below for the same reason as in DateiSendenEIV: the root
            // node's Name and the response matching depend on this ID.
            string OldRequestID = MainInfo.SalaryRequest.RequestContext.RequestID;
                        
            // The JobKey is trimmed before use. Type 1 calls UCase2 with the salary request, type
            // 7 calls UCase8 with the contract request; a null request or key on either side skips
            // the call but still reloads the grid.
            if (MainInfo.RequestType == 1 && MainInfo.SalaryRequest != null && MainInfo.SalaryResponse != null && MainInfo.SalaryResponse.JobKey != null)
                DB.Transm.UCase2_LohnmeldungQuitungAbholen(MainInfo.SalaryRequest, MainInfo.SalaryResponse.JobKey.Trim());
            else if (MainInfo.RequestType == 7 && MainInfo.ContractRequest != null && MainInfo.ContractResponse != null && MainInfo.ContractResponse.JobKey != null)
                DB.Transm.UCase8_VorabgleichQuittungAbholen(MainInfo.ContractRequest, MainInfo.ContractResponse.JobKey.Trim());
            
            MainInfo.SalaryRequest.RequestContext.RequestID = OldRequestID;

            // HideSelection false keeps the root highlighted when focus moves away. The root is
            // selected before the reload because InitResponseXmlToList builds its rows from the
            // tree's selected node, and a root gives the level-0 overview.
            ShowTree.HideSelection = false;
            ShowTree.SelectedNode = MainNode;
            DB.Admin.InitResponseXmlToList(DB.Transm.RequestXmlPath, DB.Transm.ResponseXmlPath,_Gr);

            ShowTree.SelectedNode.Expand();
            ShowTree.Select();
        }


        /// <summary>
        /// Asks for the result of one institution. It requires an institution node and at least one
        /// loaded receipt, and it passes the first status response with the node's group key and
        /// institution reference to the transmitter.
        /// </summary>
        public void Resultat_Abhollen(TreeView ShowTree)
        {
            if (ShowTree.SelectedNode == null || string.IsNullOrEmpty(ShowTree.SelectedNode.Name)) return;
            
            TreeNode MainNode = InitMainInfosFromTreeRoot(ShowTree.SelectedNode);
            if (MainInfo == null) return;

            // Results are requested per institution, so only level-2 nodes (children of a group
            // node) are accepted; roots and group nodes get an error box.
            if (ShowTree.SelectedNode.Level != 2)
            {
                MessageBox.Show("Bitte Institution wählen.", "Abholen des Resultates", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // A result can be requested only after a receipt exists, because the status
                // response is passed to the transmitter; StatusResponseList is filled by
                // InitResponseXmlToList.
                if (MainInfo.StatusResponseList == null || MainInfo.StatusResponseList.Count<1)
                {
                    MessageBox.Show("Kein Quittung vorhanden.", "Abholen des Resultates", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DB.Transm.SetUserInputReqResFileName(MainInfo.FileName);
                DB.Transm.ChangeRequesResponseFileName(DB.Transm.GetRequestFileName(), "3");

                // After the level check above only the level-2 case applies here. It takes the
                // reference from the node's Tag, which is an institutionIDRef, or "*" for the
                // Statistic and Lohnausweis institution nodes.
                string InstIDRef = "";
                if (ShowTree.SelectedNode.Level == 0)
                    InstIDRef = "*"; 
                else if (ShowTree.SelectedNode.Level == 1)
                    InstIDRef = "*";   
                else if (ShowTree.SelectedNode.Level == 2)
                    InstIDRef = ShowTree.SelectedNode.Tag.ToString();
                else return;

                string OldRequestID = MainInfo.SalaryRequest.RequestContext.RequestID;

                // Only the first status response is consulted, and a job that has not finished is
                // not queried. Type 1 calls UCase4 with the salary status; otherwise UCase9 is
                // called with the contract status. The node Name, such as "AHV-IDRef", is passed
                // along with the reference.
                if (MainInfo.RequestType == 1 && MainInfo.StatusResponseList.Count>0 && MainInfo.StatusResponseList[0].SalaryStatusResponse.JobFinished)
                    DB.Transm.UCase4_LohnmeldungResultatAbfragen(MainInfo.SalaryRequest, MainInfo.StatusResponseList[0].SalaryStatusResponse, ShowTree.SelectedNode.Name, InstIDRef);
                else if (MainInfo.StatusResponseList.Count > 0 && MainInfo.StatusResponseList[0].ContractStatusResponse.JobFinished)
                    DB.Transm.UCase9_VorabgleichStammdatenAbfragen(MainInfo.ContractRequest, MainInfo.StatusResponseList[0].ContractStatusResponse, ShowTree.SelectedNode.Name, InstIDRef);

                MainInfo.SalaryRequest.RequestContext.RequestID = OldRequestID;

                // Selecting the parent and then the old node produces two selection changes on the
                // same institution node. Assigning the same node directly would not change the
                // selection, so selection handlers would not run again to refresh the view.
                TreeNode OldSelNode = ShowTree.SelectedNode;
                ShowTree.SelectedNode = ShowTree.SelectedNode.Parent;
                ShowTree.SelectedNode = OldSelNode;
            }
        }

        /// <summary>
        /// Requests completion (release) for one institution. It follows the same shape as
        /// Resultat_Abhollen but calls the completion use cases, and ends with the root selected
        /// instead of the institution.
        /// </summary>
        public void Freigeben(TreeView ShowTree)
        {
            if (ShowTree.SelectedNode == null || string.IsNullOrEmpty(ShowTree.SelectedNode.Name)) return;

            TreeNode MainNode = InitMainInfosFromTreeRoot(ShowTree.SelectedNode);
            if (MainInfo == null) return;

            // Completion is given per institution, so only level-2 nodes pass this check.
            if (ShowTree.SelectedNode.Level != 2)
            {
                MessageBox.Show("Bitte zuerst Institution wählen.", "Completion/Freigabe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // As in Resultat_Abhollen, only the level-2 case applies here, and it reads the
                // institution reference or "*" from the node's Tag.
                string IDRef = "";

                if (ShowTree.SelectedNode.Level == 0) 
                    IDRef = "*";
                else if (ShowTree.SelectedNode.Level == 1)
                    IDRef = "*";
                else if (ShowTree.SelectedNode.Level == 2)
                    IDRef = ShowTree.SelectedNode.Tag.ToString();
                else return;

                string OldRequestID = MainInfo.SalaryRequest.RequestContext.RequestID;
                
                // Only a finished job is released, judged by the first status response. Type 1
                // passes the salary request and salary status to UCase3_Lohnmeldung...; other
                // types pass the contract request and contract status to UCase3_Vorabgleich....
                if (MainInfo.RequestType == 1 && MainInfo.StatusResponseList.Count>0 && MainInfo.StatusResponseList[0].SalaryStatusResponse.JobFinished)
                    DB.Transm.UCase3_LohnmeldungCompletionAufrufen(MainInfo.SalaryRequest, MainInfo.StatusResponseList[0].SalaryStatusResponse, ShowTree.SelectedNode.Name, IDRef);
                else if (MainInfo.StatusResponseList.Count > 0 && MainInfo.StatusResponseList[0].ContractStatusResponse.JobFinished)
                    DB.Transm.UCase3_VorabgleichCompletionAufrufen(MainInfo.ContractRequest, MainInfo.StatusResponseList[0].ContractStatusResponse, ShowTree.SelectedNode.Name, IDRef);

                // Written back so that the tree key and the response matching keep the original
                // RequestID.
                MainInfo.SalaryRequest.RequestContext.RequestID = OldRequestID;

                ShowTree.SelectedNode = MainNode;
            }
        }

        /// <summary>
        /// Resolves MainInfo for the selection and selects the root; no transmitter call is made
        /// here.
        /// </summary>
        public void Abgleichen(TreeView ShowTree)
        {
            if (ShowTree.SelectedNode == null || string.IsNullOrEmpty(ShowTree.SelectedNode.Name)) return;

            TreeNode MainNode = InitMainInfosFromTreeRoot(ShowTree.SelectedNode);
            if (MainInfo == null) return;

            ShowTree.SelectedNode = MainNode;
        }

        /// <summary>
        /// Starts a replacement declaration for the request of the selected node and then selects
        /// its root. All decisions are made in ErsatzMeldungStart from MainInfo.
        /// </summary>
        public void ErsatzMeldung(TreeView ShowTree)
        {
            if (ShowTree.SelectedNode == null || string.IsNullOrEmpty(ShowTree.SelectedNode.Name)) return;

            TreeNode MainNode = InitMainInfosFromTreeRoot(ShowTree.SelectedNode);
            if (MainInfo == null) return;


            ErsatzMeldungStart();
             
            ShowTree.SelectedNode = MainNode;
        }

        /// <summary>
        /// Creates a PDF for the selected institution node, either the AHV statement from the
        /// loaded results or the Lohnausweis document from the request, and then selects the root.
        /// </summary>
        public void PdfDateiErstellen(TreeView ShowTree)
        {
            if (ShowTree.SelectedNode == null || string.IsNullOrEmpty(ShowTree.SelectedNode.Name)) return;

            TreeNode MainNode = InitMainInfosFromTreeRoot(ShowTree.SelectedNode);
            if (MainInfo == null) return;

            CreatePdfSalaries PdfClass = new CreatePdfSalaries();

            if (ShowTree.SelectedNode.Name == "AHV-IDRef")
            {
                // The AHV document is built from ResultResponseList, so it reflects whatever
                // results InitResponseXmlToList loaded last for this request.
                PdfClass.MakePdfAhvAusweis(MainInfo.ResultResponseList);
            }
            else if (ShowTree.SelectedNode.Name == "Lohnausweis-IDRef")
            {

                // The Lohnausweis document is built from the parsed request and its file name, so
                // it does not depend on any response.
                PdfClass.MakeSalariesPdf(MainInfo.SalaryRequest, MainInfo.FileName);
            }

            ShowTree.SelectedNode = MainNode;
        }

        /// <summary>
        /// Prepares the replacement declaration: it stores the declaration ID on DB, sets one DB
        /// flag for each addressee group whose first entry is processed by the distributor, and
        /// hands MainInfo to DB.DLG.DoErsatzMeldung. The method only ever sets flags to true; flags
        /// left true by an earlier call stay true.
        /// </summary>
        private void ErsatzMeldungStart()
        {
            if (MainInfo == null) return;

            // Value passed to DoErsatzMeldung. It stays 1 by default, becomes 2 when tax at source
            // is processed by the distributor, and becomes 3 for contract requests; the later
            // assignment wins, so a type 7 request with tax at source ends with 3.
            int AppYear = 1;

            if (MainInfo.SalaryRequest != null && MainInfo.SalaryRequest.Job != null && MainInfo.SalaryRequest.Job.Addressees != null)
            {
                // The replacement refers to the declaration ID of the response that matches the
                // request type. If that ID is null or empty, nothing is started and no flag is
                // set.
                string DeclarationID = MainInfo.RequestType == 7 ? MainInfo.ContractResponse.ResponseContext.DeclarationID : MainInfo.SalaryResponse.ResponseContext.DeclarationID;
                if (string.IsNullOrEmpty(DeclarationID)) return;
                DB.m_ErsatzmeldungID = DeclarationID;

                // AHV is handled only when its first addressee is processed by the distributor.
                // The group's salary totals then decide which of the two AHV flags is set.
                if (MainInfo.SalaryRequest.Job.Addressees.AHVAVS != null && MainInfo.SalaryRequest.Job.Addressees.AHVAVS.Length > 0 && ((ControlsType)MainInfo.SalaryRequest.Job.Addressees.AHVAVS[0]).ProcessByDistributor)
                {
                    // Sums TotalAHVAVSIncomes over every AHV totals entry. Example: entries of 0
                    // and 0 give 0 and set m_DoAHV_EMA; entries of 0 and 5000 give 5000 and set
                    // m_DoAHV. The totals array is read without a null check.
                    decimal AHVAVSSalaries = 0;

                    for (int i = 0; i < MainInfo.SalaryRequest.SalaryDeclaration.Company.SalaryTotals.AHVAVSTotals.Length; i++)
                    {
                        AHVAVSSalaries += ((AHVAVSTotalsConsumerType)MainInfo.SalaryRequest.SalaryDeclaration.Company.SalaryTotals.AHVAVSTotals[i]).TotalAHVAVSIncomes;
                    }
                    if (AHVAVSSalaries == 0)
                    {
                        DB.m_DoAHV_EMA = true;
                    }
                    else
                        DB.m_DoAHV = true;

                }
                // For BVG the request type decides the flag: contract requests (7) set
                // m_DoBVG_EMA, salary requests set m_DoBVG.
                if (MainInfo.SalaryRequest.Job.Addressees.BVGLPP != null && MainInfo.SalaryRequest.Job.Addressees.BVGLPP.Length > 0 && ((ControlsType)MainInfo.SalaryRequest.Job.Addressees.BVGLPP[0]).ProcessByDistributor)
                {
                    if (MainInfo.RequestType == 7)
                        DB.m_DoBVG_EMA = true;
                    else
                        DB.m_DoBVG = true;
                }
                if (MainInfo.SalaryRequest.Job.Addressees.FAKCAF != null && MainInfo.SalaryRequest.Job.Addressees.FAKCAF.Length > 0 && ((ControlsType)MainInfo.SalaryRequest.Job.Addressees.FAKCAF[0]).ProcessByDistributor)
                {
                    DB.m_DoFAK = true;
                }
                if (MainInfo.SalaryRequest.Job.Addressees.KTGAMC != null && MainInfo.SalaryRequest.Job.Addressees.KTGAMC.Length > 0 && ((ControlsType)MainInfo.SalaryRequest.Job.Addressees.KTGAMC[0]).ProcessByDistributor)
                {
                    DB.m_DoKTG = true;
                }
                // Statistic and Tax are single addressee objects rather than arrays, so their own
                // ProcessByDistributor value is checked directly.
                if (MainInfo.SalaryRequest.Job.Addressees.Statistic != null && MainInfo.SalaryRequest.Job.Addressees.Statistic.ProcessByDistributor)
                {
                    DB.m_DoStatistik = true;
                }
                if (MainInfo.SalaryRequest.Job.Addressees.Tax != null && MainInfo.SalaryRequest.Job.Addressees.Tax.ProcessByDistributor)
                {
                    DB.m_DoTax = true;
                }
                // Tax at source is enabled when the first entry is processed by the distributor.
                // The canton list and the month of the first totals entry are then handed to DB.
                if (MainInfo.SalaryRequest.Job.Addressees.TaxAtSource != null && MainInfo.SalaryRequest.Job.Addressees.TaxAtSource.Length > 0 && ((ControlsType)MainInfo.SalaryRequest.Job.Addressees.TaxAtSource[0]).ProcessByDistributor)
                {
                    DB.m_DoQST = true;

                    // Collects every canton marked ProcessByDistributor, not only the first one.
                    // Each reference is trimmed and loses "#Kanton", then gets a ";" appended.
                    // Example: "#KantonZH" and "#KantonBE" give "ZH;BE;".
                    string Cantons = "";
                    for (int i = 0; i < MainInfo.SalaryRequest.Job.Addressees.TaxAtSource.Length; i++)
                    {
                        if (((ControlsType)MainInfo.SalaryRequest.Job.Addressees.TaxAtSource[i]).ProcessByDistributor)
                        {
                            Cantons += MainInfo.SalaryRequest.Job.Addressees.TaxAtSource[i].institutionIDRef.Trim().Replace("#Kanton", "") + ";";
                        }
                    }

                    AppYear = 2;
                    // Splitting "ZH;BE;" on ";" yields "ZH", "BE" and a final empty string, so the
                    // array stored on DB always ends with an empty entry.
                    DB.m_SelQstKanton = Cantons.Split(";".ToCharArray());

                    // CurrentMonth of the first tax-at-source totals entry is split at "-" into a
                    // year part and a month part. At least one "-" is required, otherwise Monat[1]
                    // does not exist.
                    string[] Monat = ((TaxAtSourceTotalsConsumerType)MainInfo.SalaryRequest.SalaryDeclaration.Company.SalaryTotals.TaxAtSourceTotals[0]).TotalMonth.CurrentMonth.Split("-".ToCharArray());
                    // TryParse writes 0 when a part is not a number, so an unreadable year or
                    // month reaches DB as 0 instead of raising an error.
                    int.TryParse(Monat[0], out DB.m_ActualJear);
                    int.TryParse(Monat[1], out DB.m_ActualMonth);

                }
                if (MainInfo.SalaryRequest.Job.Addressees.UVGLAA != null && MainInfo.SalaryRequest.Job.Addressees.UVGLAA.Length > 0 && ((ControlsType)MainInfo.SalaryRequest.Job.Addressees.UVGLAA[0]).ProcessByDistributor)
                {
                    DB.m_DoUVG = true;
                }
                if (MainInfo.SalaryRequest.Job.Addressees.UVGZLAAC != null && MainInfo.SalaryRequest.Job.Addressees.UVGZLAAC.Length > 0 && ((ControlsType)MainInfo.SalaryRequest.Job.Addressees.UVGZLAAC[0]).ProcessByDistributor)
                {
                    DB.m_DoUVGZ = true;
                }

                // Contract requests are passed with AppYear 3 and the flag true, every other
                // request with the AppYear built above and false.
                if (MainInfo.RequestType == 7)
                {
                    AppYear = 3;
                    DB.DLG.DoErsatzMeldung(MainInfo, AppYear, true);
                }
                else
                    DB.DLG.DoErsatzMeldung(MainInfo, AppYear, false);
            }
        }

        /// <summary>
        /// Rebuilds the tree from the request folder. It merges the folder listing into the static
        /// cache, sorts the entries newest first, parses each file to find its type, and adds a
        /// root node with addressee children for each readable salary or contract request. The
        /// response path and UpdateTree are not read in this method.
        /// </summary>
        public void InitRequestXmlToList(string XmlPathRequest, string XmlPathResponse, bool UpdateTree)
        {
            // The tree is always cleared, so any node objects held by callers from before this
            // call no longer belong to the tree.
            _Tr.Nodes.Clear();
            _Tr.ImageList = _imageList;
                       
            // Only files ending in .xml in the top folder are listed. Directory.GetFiles throws
            // when the folder does not exist, and the exception is not caught here.
            string[] RequestXmlFiles = Directory.GetFiles(XmlPathRequest, "*.xml");
            if (RequestXmlFiles.Length < 1)
            {
                // Placeholder node with an empty key and an empty string Tag. The empty Name makes
                // every handler guard stop, and InitMainInfosFromTreeRoot returns before casting
                // the string Tag.
                TreeNode tn1 = _Tr.Nodes.Add("", "-------------------", (int)ELM_Administration.eImg.URL);
                tn1.SelectedImageIndex = (int)ELM_Administration.eImg.Info;
                tn1.Tag = "";
                return;
            }

            XmlDocument xmlDocument1 = null;
            XmlNodeList nodeList = null;
            bool FirstTime = false;

            // First call after start or after FreeRequestFilesObj: the cache is created and every
            // listed file is added without searching for duplicates.
            if (RequestFilesObj == null)
            {
                RequestFilesObj = new List<FilesInfos>();
                FirstTime = true;
            }

            // On later calls, cache entries whose files have disappeared are removed first, and
            // each file is then compared with the cache.
            if (!FirstTime) RequestFilesObj.RemoveAll(p => !System.IO.File.Exists(p.FileName));

            // Adds files that the cache does not hold yet, compared by full path. Existing entries
            // keep their data, including a Status of 1 from an earlier failed parse, because
            // Status is set to 0 only when an entry is added.
            for (int i = 0; i < RequestXmlFiles.Length; i++)
            {
                bool NeedToAdd = true;
                for (int j = 0; !FirstTime && j < RequestFilesObj.Count;j++ )
                {
                    if (RequestFilesObj[j].FileName == RequestXmlFiles[i])
                    {
                        NeedToAdd = false;
                        break;
                    }
                }

                if (NeedToAdd || FirstTime)
                {
                    FilesInfos actFile1 = new FilesInfos();
                    actFile1.Status = 0;
                    actFile1.FileName = RequestXmlFiles[i];
                    // The creation time, not the write time, is the sort key, so a request file
                    // rewritten in place keeps its position in the list.
                    actFile1.FileDate = System.IO.File.GetCreationTime(RequestXmlFiles[i]);
                    RequestFilesObj.Add(actFile1);
                }
            }

            // Newest files come first, so the first root node, which is selected at the end, is
            // the most recently created request.
            var dr1 = RequestFilesObj.OrderByDescending(p => p.FileDate);
            RequestFilesObj = dr1.ToList();

            for (int i = 0; i <RequestFilesObj.Count; i++)
            {
                // Every cached file is parsed again on each call, even when it was already cached,
                // so edits to a request file appear after the next rebuild.
                xmlDocument1 = new XmlDocument();
                xmlDocument1.Load(RequestFilesObj[i].FileName);

                // The request type is decided by which element exists in the declaration service
                // namespace: DeclareSalary gives 1, SynchronizeContract gives 7.
                nodeList = xmlDocument1.GetElementsByTagName("DeclareSalary", DBclass.NamespaceURI_DeclarationServiceTypes);

                if (nodeList.Count > 0)
                {
                    RequestFilesObj[i].RequestType = 1;
                }
                else
                {
                    nodeList = xmlDocument1.GetElementsByTagName("SynchronizeContract", DBclass.NamespaceURI_DeclarationServiceTypes);
                    if (nodeList.Count > 0)
                    {
                        RequestFilesObj[i].RequestType = 7;
                    }
                    else
                    {
                        // Ping and interoperability check requests are deleted from disk and get
                        // no node. Their cache entries stay in this call's list and are removed by
                        // the File.Exists sweep on the next call.
                        nodeList = xmlDocument1.GetElementsByTagName("Ping", DBclass.NamespaceURI_DeclarationServiceTypes);
                        if (nodeList.Count > 0)
                        {
                            System.IO.File.Delete(RequestFilesObj[i].FileName);
                            continue;
                        }

                        nodeList = xmlDocument1.GetElementsByTagName("CheckInteroperability", DBclass.NamespaceURI_DeclarationServiceTypes);
                        if (nodeList.Count > 0)
                        {
                            System.IO.File.Delete(RequestFilesObj[i].FileName);
                            continue;
                        }
                    }
                }

                // nodeList still holds the last search result, which is non-empty only for types 1
                // and 7, since the ping and interoperability cases ended with continue. Files that
                // match none of these element names get no node but stay in the cache.
                if (nodeList.Count > 0)
                {
                    string TextMsg = "";
                    int TreeIconImage = (int)ELM_Administration.eImg.RequestResponse;
                    int TreeIconSelImage = (int)ELM_Administration.eImg.Info;
                    TreeNode tn1 = null;

                    try
                    {
                        // SearchID becomes the root node's key, which is the RequestID of the
                        // parsed request.
                        string SearchID = "";
                        if (RequestFilesObj[i].RequestType == 7)
                        {
                            // Contract files are parsed with the salary request reader, and the
                            // contract request is assembled from its Job, RequestContext,
                            // SalaryDeclaration and Substitution. Later code can therefore read
                            // SalaryRequest for both types, as the RequestID save and restore in
                            // the handlers does.
                            RequestFilesObj[i].SalaryRequest = ElmUtils.DeclareSalaryRequestFromFile(RequestFilesObj[i].FileName);
                            RequestFilesObj[i].ContractRequest = new SynchronizeContractRequest();
                            RequestFilesObj[i].ContractRequest.Job = RequestFilesObj[i].SalaryRequest.Job;
                            RequestFilesObj[i].ContractRequest.RequestContext = RequestFilesObj[i].SalaryRequest.RequestContext;
                            RequestFilesObj[i].ContractRequest.SalaryDeclaration = RequestFilesObj[i].SalaryRequest.SalaryDeclaration;
                            RequestFilesObj[i].ContractRequest.Substitution= RequestFilesObj[i].SalaryRequest.Substitution;
                            SearchID = RequestFilesObj[i].ContractRequest.RequestContext.RequestID;
                        }
                        else if (RequestFilesObj[i].RequestType == 1)
                        {
                            RequestFilesObj[i].SalaryRequest = ElmUtils.DeclareSalaryRequestFromFile(RequestFilesObj[i].FileName);
                            
      
                            SearchID = RequestFilesObj[i].SalaryRequest.RequestContext.RequestID;
                        }

                        // The node text is the first comment description of the declaration when
                        // it exists and is not blank; otherwise it is the bare file name.
                        if (RequestFilesObj[i].SalaryRequest.SalaryDeclaration != null && RequestFilesObj[i].SalaryRequest.SalaryDeclaration.GeneralSalaryDeclarationDescription != null &&
                            RequestFilesObj[i].SalaryRequest.SalaryDeclaration.GeneralSalaryDeclarationDescription.Comment != null &&
                            RequestFilesObj[i].SalaryRequest.SalaryDeclaration.GeneralSalaryDeclarationDescription.Comment.Length > 0 &&
                            !string.IsNullOrEmpty(RequestFilesObj[i].SalaryRequest.SalaryDeclaration.GeneralSalaryDeclarationDescription.Comment[0].Description.Trim()))
                            TextMsg += RequestFilesObj[i].SalaryRequest.SalaryDeclaration.GeneralSalaryDeclarationDescription.Comment[0].Description.Trim();
                        else
                            TextMsg += Path.GetFileName(RequestFilesObj[i].FileName);

                        // The root node's Name is the RequestID and its Tag is the cached
                        // FilesInfos. InitMainInfosFromTreeRoot later reads this Tag back into
                        // MainInfo.
                        tn1 = _Tr.Nodes.Add(SearchID, TextMsg, TreeIconImage, TreeIconSelImage);
                        tn1.Tag = RequestFilesObj[i];

                        AddTreeNodesJobAddressees(RequestFilesObj[i].SalaryRequest, tn1);
                    }
                    catch (Exception ex)
                    {
                        // A file that cannot be read is reported, marked with Status 1 and shown
                        // with warning icons under an empty key and without a Tag. The handlers
                        // then ignore it, and InitResponseXmlToList refuses to load responses for
                        // the entry.
                        MessageBox.Show("DeclareSalaryRequestFromFile: " + RequestFilesObj[i].FileName + "\n" + ex.Message, "XML-Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        RequestFilesObj[i].Status = 1;
                        TextMsg += "--- ??? --- : " + Path.GetFileName(RequestFilesObj[i].FileName);
                        TreeIconImage = (int)ELM_Administration.eImg.RoteHackenOK;
                        TreeIconSelImage = (int)ELM_Administration.eImg.Fragezeichen;
                        
                        tn1 = _Tr.Nodes.Add("", TextMsg, TreeIconImage, TreeIconSelImage);
                        continue;
                    }
                }
            }

            // The first root is selected and expanded, so a grid that follows the tree selection
            // shows the newest request after each rebuild.
            if (_Tr.Nodes.Count > 0 && _Tr.Nodes[0] != null)
            {
                _Tr.SelectedNode = _Tr.Nodes[0];
                _Tr.SelectedNode.ExpandAll();
                _Tr.Focus();
                _Tr.Refresh();
            }
        }

        /// <summary>
        /// Adds one group node per addressee group that has addressees and a non-zero salary tag
        /// counter. Each group node gets one child per institution. The group keys are later
        /// compared with fixed names such as "AHV" and "AHV-IDRef", so those comparisons only match
        /// when DB.GetTextMsg returns those same texts.
        /// </summary>
        private void AddTreeNodesJobAddressees(DeclareSalaryRequest Request, TreeNode Root)
        {
            TreeNode tn1 = null;
            TreeNode tn2 = null;
            string msg = "";
            ControlsMultiType[] Addressees = null;
            int j;

            // Same pattern for each array group: the group node's key and text are the message
            // text and its Tag is the addressee count; each child's key is the group text plus
            // "-IDRef", and its text and Tag are the institutionIDRef. Example: two AHV addressees
            // give one "AHV" node with Tag 2 and two "AHV-IDRef" children.
            if (Request.Job.Addressees.AHVAVS != null)
                if (Request.SalaryDeclaration.Company.SalaryCounters.NumberOfAHVAVSSalaryTags != 0)
                {
                    // The number is a text id passed to DB.GetTextMsg together with the group
                    // short name; the returned text becomes both the node key and the visible
                    // label.
                    msg = DB.GetTextMsg(30201, "AHV");

                    Addressees = Request.Job.Addressees.AHVAVS;
                    tn1 = Root.Nodes.Add(msg, msg, (int)ELM_Administration.eImg.RequestResponse);
                    tn1.Tag = Addressees.Length;

                    for (j = 0; j < Addressees.Length; j++)
                    {
                        // All children of a group share the same key, so the tree looks nodes up
                        // by selection and Tag rather than by key.
                        tn2 = tn1.Nodes.Add(msg + "-IDRef", Addressees[j].institutionIDRef, (int)ELM_Administration.eImg.RequestResponse);
                        tn2.Tag = Addressees[j].institutionIDRef;
                    }
                }

            if (Request.Job.Addressees.FAKCAF != null)
                if (Request.SalaryDeclaration.Company.SalaryCounters.NumberOfFAKCAFSalaryTags != 0)
                {
                    msg = DB.GetTextMsg(30202, "FAK");

                    Addressees = Request.Job.Addressees.FAKCAF;
                    tn1 = Root.Nodes.Add(msg, msg, (int)ELM_Administration.eImg.RequestResponse);
                    tn1.Tag = Addressees.Length;

                    for (j = 0; j < Addressees.Length; j++)
                    {
                        tn2 = tn1.Nodes.Add(msg + "-IDRef", Addressees[j].institutionIDRef, (int)ELM_Administration.eImg.RequestResponse);
                        tn2.Tag = Addressees[j].institutionIDRef;
                    }
                }

            if (Request.Job.Addressees.UVGLAA != null)
                if (Request.SalaryDeclaration.Company.SalaryCounters.NumberOfUVGLAASalaryTags != 0)
                {
                    msg = DB.GetTextMsg(30203, "UVG");

                    Addressees = Request.Job.Addressees.UVGLAA;
                    tn1 = Root.Nodes.Add(msg, msg, (int)ELM_Administration.eImg.RequestResponse);
                    tn1.Tag = Addressees.Length;

                    for (j = 0; j < Addressees.Length; j++)
                    {
                        tn2 = tn1.Nodes.Add(msg + "-IDRef", Addressees[j].institutionIDRef, (int)ELM_Administration.eImg.RequestResponse);
                        tn2.Tag = Addressees[j].institutionIDRef;
                    }
                }

            if (Request.Job.Addressees.UVGZLAAC != null)
                if (Request.SalaryDeclaration.Company.SalaryCounters.NumberOfUVGZLAACSalaryTags != 0)
                {
                    msg = DB.GetTextMsg(30204, "UVGZ");

                    Addressees = Request.Job.Addressees.UVGZLAAC;
                    tn1 = Root.Nodes.Add(msg, msg, (int)ELM_Administration.eImg.RequestResponse);
                    tn1.Tag = Addressees.Length;

                    for (j = 0; j < Addressees.Length; j++)
                    {
                        tn2 = tn1.Nodes.Add(msg + "-IDRef", Addressees[j].institutionIDRef, (int)ELM_Administration.eImg.RequestResponse);
                        tn2.Tag = Addressees[j].institutionIDRef;
                    }
                }

            if (Request.Job.Addressees.KTGAMC != null)
                if (Request.SalaryDeclaration.Company.SalaryCounters.NumberOfKTGAMCSalaryTags != 0)
                {
                    msg = DB.GetTextMsg(30205, "KTG");

                    Addressees = Request.Job.Addressees.KTGAMC;
                    tn1 = Root.Nodes.Add(msg, msg, (int)ELM_Administration.eImg.RequestResponse);
                    tn1.Tag = Addressees.Length;

                    for (j = 0; j < Addressees.Length; j++)
                    {
                        tn2 = tn1.Nodes.Add(msg + "-IDRef", Addressees[j].institutionIDRef, (int)ELM_Administration.eImg.RequestResponse);
                        tn2.Tag = Addressees[j].institutionIDRef;
                    }
                }

            if (Request.Job.Addressees.BVGLPP != null)
                if (Request.SalaryDeclaration.Company.SalaryCounters.NumberOfBVGLPPSalaryTags != 0)
                {
                    msg = DB.GetTextMsg(30206, "BVG");

                    Addressees = Request.Job.Addressees.BVGLPP;
                    tn1 = Root.Nodes.Add(msg, msg, (int)ELM_Administration.eImg.RequestResponse);
                    tn1.Tag = Addressees.Length;

                    for (j = 0; j < Addressees.Length; j++)
                    {
                        tn2 = tn1.Nodes.Add(msg + "-IDRef", Addressees[j].institutionIDRef, (int)ELM_Administration.eImg.RequestResponse);
                        tn2.Tag = Addressees[j].institutionIDRef;
                    }
                }

            // For tax at source the children's Tags hold references whose "#Kanton" part is
            // matched in the result details and stripped in ErsatzMeldungStart.
            if (Request.Job.Addressees.TaxAtSource != null)
                if (Request.SalaryDeclaration.Company.SalaryCounters.NumberOfTaxAtSourceSalaryTags != 0)
                {
                    msg = DB.GetTextMsg(30207, "QST");

                    Addressees = Request.Job.Addressees.TaxAtSource;
                    tn1 = Root.Nodes.Add(msg, msg, (int)ELM_Administration.eImg.RequestResponse);
                    tn1.Tag = Addressees.Length;

                    for (j = 0; j < Addressees.Length; j++)
                    {
                        tn2 = tn1.Nodes.Add(msg + "-IDRef", Addressees[j].institutionIDRef, (int)ELM_Administration.eImg.RequestResponse);
                        tn2.Tag = Addressees[j].institutionIDRef;
                        tn2.Tag = Addressees[j].institutionIDRef;
                    }

                    
                }

            // Statistic and Lohnausweis have no institution list, so one fixed child is added with
            // Tag "*". The group's Tag is 1 and the "*" is passed on as the institution reference
            // by the result and completion handlers.
            if (Request.Job.Addressees.Statistic != null)
                if (Request.SalaryDeclaration.Company.SalaryCounters.NumberOfStatisticSalaryTags != 0)
                {
                    msg = DB.GetTextMsg(30208, "Statistic");

                    tn1 = Root.Nodes.Add(msg, msg, (int)ELM_Administration.eImg.RequestResponse);
                    tn1.Tag = 1;
                    tn2 = tn1.Nodes.Add(msg + "-IDRef", "#BfS-Statistic", (int)ELM_Administration.eImg.RequestResponse);
                    tn2.Tag = "*";
                }

            if (Request.Job.Addressees.Tax != null)
                if (Request.SalaryDeclaration.Company.SalaryCounters.NumberOfTaxSalaryTags != 0)
                {
                    msg = DB.GetTextMsg(30209, "Lohnausweis");

                    tn1 = Root.Nodes.Add(msg, msg, (int)ELM_Administration.eImg.RequestResponse);
                    tn1.Tag = 1;
                    tn2 = tn1.Nodes.Add(msg + "-IDRef", "#BfS-Tax", (int)ELM_Administration.eImg.RequestResponse);
                    tn2.Tag = "*";
                }

        }
        /// <summary>
        /// Loads every response file belonging to the selected request into MainInfo and then
        /// builds the grid rows. Responses are matched by RequestID text; each match is
        /// deserialized by its root element into the salary or contract response, the status list,
        /// the result list or the fault fields.
        /// </summary>
        public void InitResponseXmlToList(string XmlPathRepuest, string XmlPathResponse, DataGridView ShowGrid)
        {
            // Nothing is loaded for an empty tree or for placeholder nodes, whose Name is empty.
            if (_Tr.Nodes.Count <= 0 || string.IsNullOrEmpty(_Tr.SelectedNode.Name)) return;

            // Columns are first set for level 0; MakeResponseGridRows sets them again for the
            // selected node's real level.
            ShowColumns(ShowGrid, 0, _Tr.SelectedNode.Name);

            // The returned root is not kept here; only MainInfo is used, and it is set for any
            // node with a non-empty Name.
            InitMainInfosFromTreeRoot(_Tr.SelectedNode);
            if (MainInfo == null) return;

            // Entries whose request file could not be parsed carry Status 1, and their
            // SalaryRequest cannot be used, so no responses are loaded for them.
            if (MainInfo.Status > 0)
            {
                MessageBox.Show("Fehlerhafte Daten. Bearbeiten nicht möglich.\n" + MainInfo.FileName, "Abholen des Resultates", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Only the two lists are cleared. SalaryResponse, ContractResponse, FaultState and
                // SalaryDeclarationFault keep their values from an earlier load unless a file read
                // in this pass replaces them.
                MainInfo.StatusResponseList.Clear();
                MainInfo.ResultResponseList.Clear();

                string RequestID = MainInfo.SalaryRequest.RequestContext.RequestID.Trim();

                // Drops the last character of the file name without extension, so "Lohn1" becomes
                // "Lohn". The name must have at least one character, or Substring gets a negative
                // length.
                string RequestName = Path.GetFileNameWithoutExtension( MainInfo.FileName);
                RequestName = RequestName.Substring(0, RequestName.Length - 1);

                // The files come in the order Directory.GetFiles returns, which the framework does
                // not guarantee to be sorted. When several status responses exist, their order in
                // the list follows this order, and later code reads only the first entry.
                string[] ResponseXmlFiles = Directory.GetFiles(XmlPathResponse, "*.xml");


                XmlDocument xmlDocument1 = null;
                XmlNodeList nodeList = null;
                XmlSerializer _ser1 = null;
                TextReader sr1 = null;
                StreamReader strRe1 = null;

                for (int i = 0; i < ResponseXmlFiles.Length; i++)
                {
                    if (string.IsNullOrEmpty(ResponseXmlFiles[i])) continue;

                    // A plain text search for "RequestID>" followed by the ID skips unrelated
                    // files before any XML parsing. Example: with ID ABC, a file containing
                    // "<ns:RequestID>ABC" passes; one whose RequestID element holds another value
                    // is skipped.
                    if ((strRe1 = new StreamReader(ResponseXmlFiles[i])) != null)
                    {
                        string strFile = strRe1.ReadToEnd();
                        if (!strFile.Contains("RequestID>" + RequestID))
                        {
                            strRe1.Close(); 
                            continue;
                        }

                        strRe1.Close();
                        strRe1 = null;
                    }
                    
                    xmlDocument1 = new XmlDocument();
                    xmlDocument1.Load(ResponseXmlFiles[i]);

                    // The RequestID element in the container namespace confirms the match. The
                    // check uses Contains, so a stored ID that includes the request's ID as a part
                    // also passes.
                    nodeList = xmlDocument1.GetElementsByTagName("RequestID", DBclass.NamespaceURI_DeclarationContainer);
                    if (!(nodeList.Count > 0 && nodeList[0].InnerText.Trim().Contains(RequestID))) continue;

                    // Each response is recognised by its root element in the declaration service
                    // namespace. For the single responses (DeclareSalaryResponse,
                    // SynchronizeContractResponse) the last matching file wins; status and result
                    // responses are added to their lists.
                    nodeList = xmlDocument1.GetElementsByTagName("DeclareSalaryResponse", DBclass.NamespaceURI_DeclarationServiceTypes);
                    if (nodeList.Count > 0)
                    {
                        // The serializer is created for the element's own namespace and fed only
                        // that element's OuterXml, so the element is deserialized without the
                        // envelope around it.
                        _ser1 = new XmlSerializer(typeof(DeclareSalaryResponse), nodeList[0].NamespaceURI);
                        sr1 = new StringReader(nodeList[0].OuterXml);
                        MainInfo.SalaryResponse = (DeclareSalaryResponse)_ser1.Deserialize(sr1);
                        sr1.Close();
                    }
                    else
                    {
                        nodeList = xmlDocument1.GetElementsByTagName("GetStatusFromDeclareSalaryResponse", DBclass.NamespaceURI_DeclarationServiceTypes);
                        if (nodeList.Count > 0)
                        {
                            _ser1 = new XmlSerializer(typeof(GetStatusFromDeclareSalaryResponse), nodeList[0].NamespaceURI);
                            sr1 = new StringReader(nodeList[0].OuterXml);
                            StatusList tmpStatus = new StatusList();
                            tmpStatus.SalaryStatusResponse = (GetStatusFromDeclareSalaryResponse)_ser1.Deserialize(sr1);

                            // Each status file adds one entry; the entry fills either
                            // SalaryStatusResponse or ContractStatusResponse, and the grid code
                            // tells them apart by which one is non-null.
                            MainInfo.StatusResponseList.Add(tmpStatus);
                            sr1.Close();
                        }
                        else
                        {
                            nodeList = xmlDocument1.GetElementsByTagName("GetResultFromDeclareSalaryResponse", DBclass.NamespaceURI_DeclarationServiceTypes);

                            if (nodeList.Count > 0)
                            {
                                _ser1 = new XmlSerializer(typeof(GetResultFromDeclareSalaryResponse), nodeList[0].NamespaceURI);
                                sr1 = new StringReader(nodeList[0].OuterXml);
                                ResultList tmpResults = new ResultList();
                                // The source file path is kept with salary results; contract
                                // results are stored without it.
                                tmpResults.ResponseFile = ResponseXmlFiles[i];
                                tmpResults.SalaryResultResponse = (GetResultFromDeclareSalaryResponse)_ser1.Deserialize(sr1);
                                MainInfo.ResultResponseList.Add(tmpResults);
                                sr1.Close();
                            }
                            else
                            {
                                nodeList = xmlDocument1.GetElementsByTagName("SynchronizeContractResponse", DBclass.NamespaceURI_DeclarationServiceTypes);
                                if (nodeList.Count > 0)
                                {
                                    _ser1 = new XmlSerializer(typeof(SynchronizeContractResponse), nodeList[0].NamespaceURI);
                                    sr1 = new StringReader(nodeList[0].OuterXml);
                                    MainInfo.ContractResponse = (SynchronizeContractResponse)_ser1.Deserialize(sr1);
                                    sr1.Close();
                                }
                                else
                                {
                                    nodeList = xmlDocument1.GetElementsByTagName("GetStatusFromSynchronizeContractResponse", DBclass.NamespaceURI_DeclarationServiceTypes);
                                    if (nodeList.Count > 0)
                                    {
                                        _ser1 = new XmlSerializer(typeof(GetStatusFromSynchronizeContractResponse), nodeList[0].NamespaceURI);
                                        sr1 = new StringReader(nodeList[0].OuterXml);
                                        StatusList tmpStatus = new StatusList();
                                        tmpStatus.ContractStatusResponse = (GetStatusFromSynchronizeContractResponse)_ser1.Deserialize(sr1);

                                        MainInfo.StatusResponseList.Add(tmpStatus);

                                        sr1.Close();
                                    }
                                    else
                                    {
                                        nodeList = xmlDocument1.GetElementsByTagName("GetResultFromSynchronizeContractResponse", DBclass.NamespaceURI_DeclarationServiceTypes);

                                        if (nodeList.Count > 0)
                                        {
                                            _ser1 = new XmlSerializer(typeof(GetResultFromSynchronizeContractResponse), nodeList[0].NamespaceURI);
                                            sr1 = new StringReader(nodeList[0].OuterXml);
                                            ResultList tmpResults = new ResultList();
                                            tmpResults.ContractResultResponse = (GetResultFromSynchronizeContractResponse)_ser1.Deserialize(sr1);
                                            MainInfo.ResultResponseList.Add(tmpResults);
                                            sr1.Close();
                                        }
                                        else
                                        {
                                            // A SalaryDeclarationFault's FaultState goes into
                                            // MainInfo.SalaryDeclarationFault, which is created on
                                            // first use. Any other file with a FaultState element
                                            // fills MainInfo.FaultState instead.
                                            nodeList = xmlDocument1.GetElementsByTagName("SalaryDeclarationFault", DBclass.NamespaceURI_DeclarationServiceTypes);

                                            if (nodeList.Count > 0)
                                            {
                                                nodeList = xmlDocument1.GetElementsByTagName("FaultState", DBclass.NamespaceURI_DeclarationContainer);
                                                if (nodeList.Count > 0)
                                                {
                                                    _ser1 = new XmlSerializer(typeof(FaultStateType), nodeList[0].NamespaceURI);
                                                    sr1 = new StringReader(nodeList[0].OuterXml);
                                                    if (MainInfo.SalaryDeclarationFault == null)
                                                        MainInfo.SalaryDeclarationFault = new SalaryDeclarationFaultType();
                                                    
                                                    MainInfo.SalaryDeclarationFault.FaultState = (FaultStateType)_ser1.Deserialize(sr1);
                                                    sr1.Close();
                                                }
                                            }
                                            else
                                            {
                                                nodeList = xmlDocument1.GetElementsByTagName("FaultState", DBclass.NamespaceURI_DeclarationContainer);
                                                if (nodeList.Count > 0)
                                                {
                                                    _ser1 = new XmlSerializer(typeof(FaultStateType), nodeList[0].NamespaceURI);
                                                    sr1 = new StringReader(nodeList[0].OuterXml);

                                                    MainInfo.FaultState = (FaultStateType)_ser1.Deserialize(sr1);
                                                    sr1.Close();
                                                }
                                            }
                                        } //else GetResultFromSynchronizeContractResponse
                                    } //else GetStatusFromSynchronizeContractResponse
                                } //else SynchronizeContractResponse
                            } //else GetResultFromDeclareSalaryResponse
                        } //else GetStatusFromDeclareSalaryResponse
                    } //else DeclareSalaryResponse
                } //for 
                

                // Rows are built only after all files are read, so the grid sees the complete set
                // of responses for the request.
                MakeResponseGridRows(ShowGrid);
            }
        }

        /// <summary>
        /// Fills the grid for the selected node: an overview row and per-institution status rows
        /// for a root, status rows of one group for a group node, and result details for an
        /// institution node. The data comes from MainInfo as loaded by InitResponseXmlToList.
        /// </summary>
        private void MakeResponseGridRows(DataGridView ShowGrid)
        {
            
            string strNew = "";
            ShowGrid.Rows.Clear();
            ShowGrid.Enabled = true;

            ShowColumns(ShowGrid, _Tr.SelectedNode.Level, _Tr.SelectedNode.Name);
            ShowGrid.Refresh();

            NotificationType1 FaultInfo = null;

            // The root shows one row for the request itself. Its icon starts as Warning and turns
            // into the green check only when the response carries a JobKey.
            if (_Tr.SelectedNode.Level == 0)
            {
                AddRowAndStdInfos(ShowGrid);
                // Failure (RotesX) also stands for work still in progress.
                int IconResult = (int)eImg.Warning;

                // Contract requests show only the JobKey and declaration ID and then every
                // addressee's status; fault texts are shown for salary requests only.
                if (MainInfo.RequestType == 7) //Contract
                {
                    if (MainInfo.ContractResponse != null && !string.IsNullOrEmpty(MainInfo.ContractResponse.JobKey))
                    {
                        IconResult = (int)eImg.GrueneHackenOK;
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.JobKey].Value = MainInfo.ContractResponse.JobKey;
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.DeclarationID].Value = MainInfo.ContractResponse.ResponseContext.DeclarationID;
                    }

                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[IconResult];

                    MakeRowsStatusForJobAddressInstitution(ShowGrid, true);
                }
                else
                {
                    if (MainInfo.SalaryResponse != null && !string.IsNullOrEmpty(MainInfo.SalaryResponse.JobKey))
                    {
                        IconResult = (int)eImg.GrueneHackenOK;
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.JobKey].Value = MainInfo.SalaryResponse.JobKey;
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.DeclarationID].Value = MainInfo.SalaryResponse.ResponseContext.DeclarationID;
                    }

                    // Error lines set the red cross and warning lines set Warning, so the icon
                    // ends as the last category written; with both errors and warnings present the
                    // warning loop runs later and leaves Warning. Info lines do not change the
                    // icon.
                    strNew = "";
                    if (MainInfo.FaultState != null)
                    {
                        for (int i = 0; MainInfo.FaultState.Error != null && i < MainInfo.FaultState.Error.Length; i++)
                        {
                            IconResult = (int)eImg.RotesX;
                            FaultInfo = MainInfo.FaultState.Error[i];
                            strNew += "ERROR: " + FaultInfo.QualityLevel + " (" + FaultInfo.DescriptionCode + ") " + FaultInfo.Description + "\n";
                        }

                        for (int i = 0; MainInfo.FaultState.Warning != null && i < MainInfo.FaultState.Warning.Length; i++)
                        {
                            IconResult = (int)eImg.Warning;
                            FaultInfo = MainInfo.FaultState.Warning[i];
                            strNew += "Warning: " + FaultInfo.QualityLevel + " (" + FaultInfo.DescriptionCode + ") " + FaultInfo.Description + "\n";
                        }

                        for (int i = 0; MainInfo.FaultState.Info != null && i < MainInfo.FaultState.Info.Length; i++)
                        {
                            FaultInfo = MainInfo.FaultState.Info[i];
                            strNew += "Info: " + FaultInfo.QualityLevel + " (" + FaultInfo.DescriptionCode + ") " + FaultInfo.Description + "\n";
                        }

                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                    }

                    // strNew is not reset between the two fault sources, so when both exist this
                    // cell receives the general fault text followed by the declaration fault text.
                    if (MainInfo.SalaryDeclarationFault != null)
                    {
                        for (int i = 0; MainInfo.SalaryDeclarationFault.FaultState.Error != null && i < MainInfo.SalaryDeclarationFault.FaultState.Error.Length; i++)
                        {
                            IconResult = (int)eImg.RotesX;
                            FaultInfo = MainInfo.SalaryDeclarationFault.FaultState.Error[i];
                            strNew += "ERROR: " + FaultInfo.QualityLevel + " (" + FaultInfo.DescriptionCode + ") " + FaultInfo.Description + "\n";
                        }

                        for (int i = 0; MainInfo.SalaryDeclarationFault.FaultState.Warning != null && i < MainInfo.SalaryDeclarationFault.FaultState.Warning.Length; i++)
                        {
                            IconResult = (int)eImg.Warning;
                            FaultInfo = MainInfo.SalaryDeclarationFault.FaultState.Warning[i];
                            strNew += "Warning: " + FaultInfo.QualityLevel + " (" + FaultInfo.DescriptionCode + ") " + FaultInfo.Description + "\n";
                        }

                        for (int i = 0; MainInfo.SalaryDeclarationFault.FaultState.Info != null && i < MainInfo.SalaryDeclarationFault.FaultState.Info.Length; i++)
                        {
                            FaultInfo = MainInfo.SalaryDeclarationFault.FaultState.Info[i];
                            strNew += "Info: " + FaultInfo.QualityLevel + " (" + FaultInfo.DescriptionCode + ") " + FaultInfo.Description + "\n";
                        }
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                    }

                    // The icon chosen from JobKey and faults is written once, after both fault
                    // blocks.
                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[IconResult];

                    // With a plausibility state in the first status, the overview row shows the
                    // distributor's outcome: a success message, or "In Bearbeitung" with the red
                    // cross while the job is not finished. This text replaces the fault text in
                    // the Meldung cell.
                    if (MainInfo.StatusResponseList != null && MainInfo.StatusResponseList.Count > 0 && MainInfo.StatusResponseList[0].SalaryStatusResponse.PlausibilityState != null)
                    {
                        strNew = "";
                        if (MainInfo.StatusResponseList[0].SalaryStatusResponse.PlausibilityState.Item.GetType() == typeof(SuccessResponseType))
                        {
                            strNew = GetSuccessResponseMessage((SuccessResponseType)MainInfo.StatusResponseList[0].SalaryStatusResponse.PlausibilityState.Item);
                        }
                        else if (!MainInfo.StatusResponseList[0].SalaryStatusResponse.JobFinished)
                        {
                            strNew += "In Bearbeitung (ValidityPlausibilityChecking)";
                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                        }
                        
                        // The overview row is labelled as the distributor's row, and the
                        // per-institution rows added next carry their own references.
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = "#Distributor";
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;


                        // ShowAll true adds status rows for every addressee group, not just the
                        // selected one.
                        MakeRowsStatusForJobAddressInstitution(ShowGrid, true);
                    }
                }
            }
            else if (_Tr.SelectedNode.Level == 1)
            {
                // On a group node only the rows of the selected group are added, chosen by
                // comparing the node's Name with the group names.
                MakeRowsStatusForJobAddressInstitution(ShowGrid, false);
            }
            else if (_Tr.SelectedNode.Level == 2)
            {


                // On an institution node the first result response decides between salary and
                // contract details; with no results the grid stays empty apart from its columns.
                if (MainInfo.ResultResponseList.Count > 0 && MainInfo.ResultResponseList[0].SalaryResultResponse != null)
                {
                    //Salary
                    MakeRowsResultSalaryInstitutionDetails(ShowGrid, false);
                }
                else if (MainInfo.ResultResponseList.Count > 0 && MainInfo.ResultResponseList[0].ContractResultResponse != null)
                {
                    //Contract
                    MakeRowsResultContractInstitutionDetails(ShowGrid, false);
                }
            }

            ShowGrid.Refresh();
        }

        /// <summary>
        /// Appends a row and fills it with the data every row shares, the status icon and the
        /// RequestID. Later code writes to Rows[Rows.Count - 1] as the new row, so the grid must
        /// not add a blank input row at the end.
        /// </summary>
        private void AddRowAndStdInfos(DataGridView ShowGrid)
        {
            ShowGrid.Rows.Add();
            // While the new row's Status cell is still null it gets the green check; callers
            // overwrite it afterwards for errors, warnings or pending states.
            if (ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value == null)
                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.GrueneHackenOK];

            if (MainInfo.RequestType == 7)
            {
                if (MainInfo.ContractRequest != null)
                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.RequestID].Value = MainInfo.ContractRequest.RequestContext.RequestID;
            }
            else if (MainInfo.RequestType == 1)
            {
                if (MainInfo.SalaryRequest != null)
                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.RequestID].Value = MainInfo.SalaryRequest.RequestContext.RequestID;
            }
        }

        /// <summary>
        /// Adds one status row per institution from the plausibility state of the first status
        /// response. ShowAll adds every group; otherwise only the group whose name equals the
        /// selected node's Name. Institution i of an addressee array is read from index i of the
        /// matching JobState array, so both arrays must have the same length and order.
        /// </summary>
        private void MakeRowsStatusForJobAddressInstitution(DataGridView ShowGrid, bool ShowAll)
        {
            string strNew = "";
            PlausibleNotificationsType PlausibleNotifs = null;
            SuccessResponseType SuccessResponse = null;
            ErrorResponseType ErrorResponse = null;

            // Contract requests report status only for BVG institutions, so this branch builds BVG
            // rows only.
            if (MainInfo.RequestType == 7)
            {
                if (MainInfo.StatusResponseList == null || MainInfo.StatusResponseList.Count < 1) return;
                if (MainInfo.StatusResponseList[0].ContractStatusResponse == null) return;
                if (MainInfo.StatusResponseList[0].ContractStatusResponse.PlausibilityState == null) return;
                // For contracts, plausibility notifications are used even before the job has
                // finished. Only a different plausibility item leads to the pending row, and an
                // empty or other item adds nothing.
                if (MainInfo.StatusResponseList[0].ContractStatusResponse.PlausibilityState.Item.GetType() == typeof(PlausibleNotificationsType))
                    PlausibleNotifs = (PlausibleNotificationsType)MainInfo.StatusResponseList[0].ContractStatusResponse.PlausibilityState.Item;
                else if (!MainInfo.StatusResponseList[0].ContractStatusResponse.JobFinished)
                {

                    AddRowAndStdInfos(ShowGrid);
                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Quittung].Value = "In Bearbeitung (ValidityPlausibilityChecking)";
                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = "#Distributor";

                    return;
                }
                else if (MainInfo.StatusResponseList[0].ContractStatusResponse.PlausibilityState.Item.GetType() == typeof(EmptyType))
                {
                    return;
                }
                else
                {
                    return;
                }

                // Reached only with PlausibleNotifs set, because every other case above has
                // returned.
                if (PlausibleNotifs == null) return;

                if (MainInfo.SalaryRequest.Job.Addressees.BVGLPP != null && (_Tr.SelectedNode.Name == "BVG" || ShowAll))
                    for (int i = 0; i < MainInfo.SalaryRequest.Job.Addressees.BVGLPP.Length; i++)
                    {
                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = PlausibleNotifs.JobState.BVGLPP[i].institutionIDRef;
                        strNew = "";

                        // A success item shows the release expiry date in the Quittung cell and
                        // the success text; an error item shows the error text, or a fixed text
                        // naming the group when the error carries none, and sets the red cross.
                        if (PlausibleNotifs.JobState.BVGLPP[i].Item.GetType() == typeof(SuccessResponseType))
                        {
                            SuccessResponse = (SuccessResponseType)PlausibleNotifs.JobState.BVGLPP[i].Item;

                            if (SuccessResponse != null && SuccessResponse.CompletionAndResult != null)
                            {
                                ShowCellExpiryDateQuittung(ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Quittung], SuccessResponse.CompletionAndResult.Completion.ExpiryDate);
                                strNew = GetSuccessResponseMessage(SuccessResponse);
                            }

                        }
                        else if (PlausibleNotifs.JobState.BVGLPP[i].Item.GetType() == typeof(ErrorResponseType))
                        {

                            ErrorResponse = (ErrorResponseType)PlausibleNotifs.JobState.BVGLPP[i].Item;

                            if (ErrorResponse != null)
                            {
                                strNew = GetErrorResponseMessage(ErrorResponse);
                                if (string.IsNullOrEmpty(strNew)) strNew = "ERROR! (PlausibleNotifications.JobState.BVGLPP)";

                            }

                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                        }

                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                    }
            }
            else
            {
                // Salary requests: nothing is shown without a first status response that carries a
                // plausibility state.
                if (MainInfo.StatusResponseList == null || MainInfo.StatusResponseList.Count < 1) return;
                if (MainInfo.RequestType == 7 && MainInfo.StatusResponseList[0].ContractStatusResponse.PlausibilityState == null) return;
                if (MainInfo.RequestType == 1 && MainInfo.StatusResponseList[0].SalaryStatusResponse.PlausibilityState == null) return;

                // While the job is not finished, a single pending row for the distributor replaces
                // all institution rows.
                if ((MainInfo.RequestType == 7 && !MainInfo.StatusResponseList[0].ContractStatusResponse.JobFinished) || 
                    (MainInfo.RequestType == 1 && !MainInfo.StatusResponseList[0].SalaryStatusResponse.JobFinished))
                {

                    AddRowAndStdInfos(ShowGrid);
                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Quittung].Value = "In Bearbeitung (ValidityPlausibilityChecking)";
                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = "#Distributor";

                    return;
                }
                else if (MainInfo.StatusResponseList[0].SalaryStatusResponse.PlausibilityState.Item.GetType() == typeof(PlausibleNotificationsType))
                    PlausibleNotifs = (PlausibleNotificationsType)MainInfo.StatusResponseList[0].SalaryStatusResponse.PlausibilityState.Item;
                else if (MainInfo.StatusResponseList[0].SalaryStatusResponse.PlausibilityState.Item.GetType() == typeof(EmptyType))
                {
                    return;
                }
                else
                {
                    return;
                }

                if (PlausibleNotifs == null) return;

                // AHV rows: one per addressee, with the institution reference taken from JobState
                // rather than from the request.
                if (MainInfo.SalaryRequest.Job.Addressees.AHVAVS != null && (_Tr.SelectedNode.Name == "AHV" || ShowAll))
                    for (int i = 0; i < MainInfo.SalaryRequest.Job.Addressees.AHVAVS.Length; i++)
                    {
                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = PlausibleNotifs.JobState.AHVAVS[i].institutionIDRef;
                        strNew = "";

                        if (PlausibleNotifs.JobState.AHVAVS[i].Item.GetType() == typeof(SuccessResponseType))
                        {
                            SuccessResponse = (SuccessResponseType)PlausibleNotifs.JobState.AHVAVS[i].Item;

                            if (SuccessResponse != null && SuccessResponse.CompletionAndResult != null)
                            {
                                ShowCellExpiryDateQuittung(ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Quittung], SuccessResponse.CompletionAndResult.Completion.ExpiryDate);
                                strNew = GetSuccessResponseMessage(SuccessResponse);
                            }
                            
                        }
                        else if (PlausibleNotifs.JobState.AHVAVS[i].Item.GetType() == typeof(ErrorResponseType))
                        {
                            ErrorResponse = (ErrorResponseType)PlausibleNotifs.JobState.AHVAVS[i].Item;

                            if (ErrorResponse != null)
                            {
                                strNew = GetErrorResponseMessage(ErrorResponse);
                                if (string.IsNullOrEmpty(strNew)) strNew = "ERROR! (PlausibleNotifications.JobState.AHVAVS)";
                                
                            }
                            
                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                        }

                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                    }



                if (MainInfo.SalaryRequest.Job.Addressees.BVGLPP != null && (_Tr.SelectedNode.Name == "BVG" || ShowAll))
                    for (int i = 0; i < MainInfo.SalaryRequest.Job.Addressees.BVGLPP.Length; i++)
                    {
                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = PlausibleNotifs.JobState.BVGLPP[i].institutionIDRef;
                        strNew = "";

                        if (PlausibleNotifs.JobState.BVGLPP[i].Item.GetType() == typeof(SuccessResponseType))
                        {
                            SuccessResponse = (SuccessResponseType)PlausibleNotifs.JobState.BVGLPP[i].Item;
                           
                            if (SuccessResponse != null && SuccessResponse.CompletionAndResult != null)
                            {
                                ShowCellExpiryDateQuittung(ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Quittung], SuccessResponse.CompletionAndResult.Completion.ExpiryDate);
                                strNew = GetSuccessResponseMessage(SuccessResponse);
                            }
                            
                        }
                        else if (PlausibleNotifs.JobState.BVGLPP[i].Item.GetType() == typeof(ErrorResponseType))
                        {

                            ErrorResponse = (ErrorResponseType)PlausibleNotifs.JobState.BVGLPP[i].Item;

                            if (ErrorResponse != null)
                            {
                                strNew = GetErrorResponseMessage(ErrorResponse);
                                if (string.IsNullOrEmpty(strNew)) strNew = "ERROR! (PlausibleNotifications.JobState.BVGLPP)";
                                
                            }
                            
                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                        }

                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                    }

                if (MainInfo.SalaryRequest.Job.Addressees.FAKCAF != null && (_Tr.SelectedNode.Name == "FAK" || ShowAll))
                    for (int i = 0; i < MainInfo.SalaryRequest.Job.Addressees.FAKCAF.Length; i++)
                    {
                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = PlausibleNotifs.JobState.FAKCAF[i].institutionIDRef;
                        strNew = "";

                        if (PlausibleNotifs.JobState.FAKCAF[i].Item.GetType() == typeof(SuccessResponseType))
                        {
                            SuccessResponse = (SuccessResponseType)PlausibleNotifs.JobState.FAKCAF[i].Item;

                            if (SuccessResponse != null && SuccessResponse.CompletionAndResult != null)
                            {
                                ShowCellExpiryDateQuittung(ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Quittung], SuccessResponse.CompletionAndResult.Completion.ExpiryDate);
                                strNew = GetSuccessResponseMessage(SuccessResponse);
                            }
                            
                        }
                        else if (PlausibleNotifs.JobState.FAKCAF[i].Item.GetType() == typeof(ErrorResponseType))
                        {
                            ErrorResponse = (ErrorResponseType)PlausibleNotifs.JobState.FAKCAF[i].Item;

                            if (ErrorResponse != null)
                            {
                                strNew = GetErrorResponseMessage(ErrorResponse);
                                if (string.IsNullOrEmpty(strNew)) strNew = "ERROR! (PlausibleNotifications.JobState.FAKCAF)";
                                
                            }
                            
                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                        }

                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                    }

                if (MainInfo.SalaryRequest.Job.Addressees.KTGAMC != null && (_Tr.SelectedNode.Name == "KTG" || ShowAll))
                {
                    for (int i = 0; i < MainInfo.SalaryRequest.Job.Addressees.KTGAMC.Length; i++)
                    {
                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = PlausibleNotifs.JobState.KTGAMC[i].institutionIDRef;
                        strNew = "";

                        if (PlausibleNotifs.JobState.KTGAMC[i].Item.GetType() == typeof(SuccessResponseType))
                        {
                            SuccessResponse = (SuccessResponseType)PlausibleNotifs.JobState.KTGAMC[i].Item;

                            if (SuccessResponse != null && SuccessResponse.CompletionAndResult != null)
                            {
                                ShowCellExpiryDateQuittung(ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Quittung], SuccessResponse.CompletionAndResult.Completion.ExpiryDate);
                                strNew = GetSuccessResponseMessage(SuccessResponse);
                            }
                            
                        }
                        else if (PlausibleNotifs.JobState.KTGAMC[i].Item.GetType() == typeof(ErrorResponseType))
                        {
                            ErrorResponse = (ErrorResponseType)PlausibleNotifs.JobState.KTGAMC[i].Item;

                            if (ErrorResponse != null)
                            {
                                strNew = GetErrorResponseMessage(ErrorResponse);
                                if (string.IsNullOrEmpty(strNew)) strNew = "ERROR! (PlausibleNotifications.JobState.KTGAMC)";
                                
                            }
                            
                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                        }

                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                    }
                }


                // Statistic is a single addressee, so one row is added. Its message is written
                // only when JobState exists; without it the row keeps just the standard cells.
                if (MainInfo.SalaryRequest.Job.Addressees.Statistic != null && (_Tr.SelectedNode.Name == "Statistic" || ShowAll))
                {
                    AddRowAndStdInfos(ShowGrid);
                    strNew = "";
                    if (PlausibleNotifs.JobState != null)
                    {
                        if (PlausibleNotifs.JobState.Statistic.Item.GetType() == typeof(SuccessResponseType))
                        {
                            SuccessResponse = (SuccessResponseType)PlausibleNotifs.JobState.Statistic.Item;

                            if (SuccessResponse != null && SuccessResponse.CompletionAndResult != null)
                            {
                                ShowCellExpiryDateQuittung(ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Quittung], SuccessResponse.CompletionAndResult.Completion.ExpiryDate);
                                strNew = GetSuccessResponseMessage(SuccessResponse);
                            }
                            
                        }
                        else if (PlausibleNotifs.JobState.Statistic.Item.GetType() == typeof(ErrorResponseType))
                        {
                            ErrorResponse = (ErrorResponseType)PlausibleNotifs.JobState.Statistic.Item;

                            if (ErrorResponse != null)
                            {
                                strNew = GetErrorResponseMessage(ErrorResponse);
                                if (string.IsNullOrEmpty(strNew)) strNew = "ERROR! (PlausibleNotifications.JobState.Statistic)";
                                
                            }
                            
                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                        }

                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                    }
                }


                // Tax status is listed per canton from JobState.Tax itself, so the number of rows
                // follows the response and not the request's addressees.
                if (MainInfo.SalaryRequest.Job.Addressees.Tax != null && (_Tr.SelectedNode.Name == "Lohnausweis" || ShowAll))
                {
                    TaxWorkingStateType[] TaxArray = PlausibleNotifs.JobState.Tax;
                    for (int i = 0; TaxArray != null && i < TaxArray.Length; i++)
                    {
                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = TaxArray[i].canton;
                        strNew = "";

                        // For a successful canton, every warning is listed, but only infos whose
                        // description contains the canton followed by ":". Example: for canton
                        // "ZH" an info "ZH: ..." is shown and one for another canton is left out.
                        if (TaxArray[i].Item.GetType() == typeof(TaxStateSuccessType))
                        {
                            TaxStateSuccessType TaxState = (TaxStateSuccessType)TaxArray[i].Item;
                            NotificationType1 TmpNotif = null;

                            strNew = "";
                            for (int j = 0; TaxState.ResponseState.Warning != null && j < TaxState.ResponseState.Warning.Length; j++)
                            {
                                TmpNotif = TaxState.ResponseState.Warning[j];
                                strNew += TmpNotif.QualityLevel + " (" + TmpNotif.DescriptionCode + ") " + TmpNotif.Description + "\n";
                            }

                            for (int j = 0; TaxState.ResponseState.Info != null && j < TaxState.ResponseState.Info.Length; j++)
                            {
                                TmpNotif = TaxState.ResponseState.Info[j];
                                if (TmpNotif.Description.Contains(TaxArray[i].canton + ":"))
                                    strNew += TmpNotif.QualityLevel + " (" + TmpNotif.DescriptionCode + ") " + TmpNotif.Description + "\n";
                            }

                        }
                        else if (TaxArray[i].Item.GetType() == typeof(ErrorResponseType))
                        {

                            strNew = GetErrorResponseMessage((ErrorResponseType)TaxArray[i].Item);
                            if (string.IsNullOrEmpty(strNew)) strNew = "ERROR! (PlausibleNotifications.JobState.Tax)";
                            
                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                        }

                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                    }
                }


                // Tax-at-source rows, one per addressee, using the same index pairing with
                // JobState.TaxAtSource as the other groups.
                if (MainInfo.SalaryRequest.Job.Addressees.TaxAtSource != null && (_Tr.SelectedNode.Name == "QST" || ShowAll))
                {
                    for (int i = 0; i < MainInfo.SalaryRequest.Job.Addressees.TaxAtSource.Length; i++)
                    {
                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = PlausibleNotifs.JobState.TaxAtSource[i].institutionIDRef;
                        strNew = "";

                        if (PlausibleNotifs.JobState.TaxAtSource[i].Item.GetType() == typeof(SuccessResponseType))
                        {
                            SuccessResponse = (SuccessResponseType)PlausibleNotifs.JobState.TaxAtSource[i].Item;

                            if (SuccessResponse != null && SuccessResponse.CompletionAndResult != null)
                            {
                                ShowCellExpiryDateQuittung(ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Quittung], SuccessResponse.CompletionAndResult.Completion.ExpiryDate);
                                strNew = GetSuccessResponseMessage(SuccessResponse);
                            }
                            
                        }
                        else if (PlausibleNotifs.JobState.TaxAtSource[i].Item.GetType() == typeof(ErrorResponseType))
                        {
                            ErrorResponse = (ErrorResponseType)PlausibleNotifs.JobState.TaxAtSource[i].Item;

                            if (ErrorResponse != null)
                            {
                                strNew = GetErrorResponseMessage(ErrorResponse);
                                if (string.IsNullOrEmpty(strNew)) strNew = "ERROR! (PlausibleNotifications.JobState.TaxAtSource)";
                            }
                            
                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                        }

                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                    }
                }


                if (MainInfo.SalaryRequest.Job.Addressees.UVGLAA != null && (_Tr.SelectedNode.Name == "UVG" || ShowAll))
                {
                    for (int i = 0; i < MainInfo.SalaryRequest.Job.Addressees.UVGLAA.Length; i++)
                    {
                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = PlausibleNotifs.JobState.UVGLAA[i].institutionIDRef;
                        strNew = "";

                        if (PlausibleNotifs.JobState.UVGLAA[i].Item.GetType() == typeof(SuccessResponseType))
                        {
                            SuccessResponse = (SuccessResponseType)PlausibleNotifs.JobState.UVGLAA[i].Item;

                            if (SuccessResponse != null && SuccessResponse.CompletionAndResult != null)
                            {
                                ShowCellExpiryDateQuittung(ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Quittung], SuccessResponse.CompletionAndResult.Completion.ExpiryDate);
                                strNew = GetSuccessResponseMessage(SuccessResponse);
                            }
                            
                        }
                        else if (PlausibleNotifs.JobState.UVGLAA[i].Item.GetType() == typeof(ErrorResponseType))
                        {
                            ErrorResponse = (ErrorResponseType)PlausibleNotifs.JobState.UVGLAA[i].Item;

                            if (ErrorResponse != null)
                            {
                                strNew = GetErrorResponseMessage(ErrorResponse);
                                if (string.IsNullOrEmpty(strNew)) strNew = "ERROR! (PlausibleNotifications.JobState.UVGLAA)";
                                
                            }
                            
                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                        }

                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                    }
                }


                if (MainInfo.SalaryRequest.Job.Addressees.UVGZLAAC != null && (_Tr.SelectedNode.Name == "UVGZ" || ShowAll))
                {
                    for (int i = 0; i < MainInfo.SalaryRequest.Job.Addressees.UVGZLAAC.Length; i++)
                    {
                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = PlausibleNotifs.JobState.UVGZLAAC[i].institutionIDRef;
                        strNew = "";

                        if (PlausibleNotifs.JobState.UVGZLAAC[i].Item.GetType() == typeof(SuccessResponseType))
                        {
                            SuccessResponse = (SuccessResponseType)PlausibleNotifs.JobState.UVGZLAAC[i].Item;

                            if (SuccessResponse != null && SuccessResponse.CompletionAndResult != null)
                            {
                                ShowCellExpiryDateQuittung(ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Quittung], SuccessResponse.CompletionAndResult.Completion.ExpiryDate);
                                strNew = GetSuccessResponseMessage(SuccessResponse);
                            }
                            
                        }
                        else if (PlausibleNotifs.JobState.UVGZLAAC[i].Item.GetType() == typeof(ErrorResponseType))
                        {
                            ErrorResponse = (ErrorResponseType)PlausibleNotifs.JobState.UVGZLAAC[i].Item;

                            if (ErrorResponse != null)
                            {
                                strNew = GetErrorResponseMessage(ErrorResponse);
                                if (string.IsNullOrEmpty(strNew)) strNew = "ERROR! (PlausibleNotifications.JobState.UVGZLAAC)";
                            }
                            
                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                        }

                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                    }
                }
            }

        }

        /// <summary>
        /// Shows the result details of the selected institution from the salary result responses.
        /// The node Name chooses the group; every result of that group's type is examined, and
        /// results that name an institution are shown only when the node's Tag reference contains
        /// that institution's identifier.
        /// </summary>
        private void MakeRowsResultSalaryInstitutionDetails(DataGridView ShowGrid, bool ShowAll)
        {
            // Only institution nodes are handled; the grid is then cleared and re-columned for
            // this group, discarding the rows MakeResponseGridRows started.
            if (_Tr.SelectedNode.Level != 2) return;

            ShowGrid.Rows.Clear();
            ShowGrid.Enabled = true;

            ShowColumns(ShowGrid, _Tr.SelectedNode.Level, _Tr.SelectedNode.Name);
            ShowGrid.Refresh();

            // The Tag holds the institution reference set in AddTreeNodesJobAddressees, or "*" for
            // Statistic and Lohnausweis.
            string IDRef = _Tr.SelectedNode.Tag.ToString();
            string strNew = "";
            bool InfoFound = false;




            if (_Tr.SelectedNode.Name == "AHV-IDRef" && MainInfo.SalaryRequest.Job.Addressees.AHVAVS != null)
            {
                InfoFound = false;

                foreach (ResultList ResultResponses in MainInfo.ResultResponseList)
                {

                    // Results of either the full or the reduced AHV result type are taken; other
                    // groups' results in the same list are passed over.
                    if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(AHVAVSSalaryResultType) ||
                    ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(AHVAVSReducedSalaryResultType))
                    {
                        AHVAVSReducedSalaryResultType result0 = null;
                        AHVAVSSalaryResultType result1 = null;
                        AHVAVSSuccessType AHVLI = null;
                        strNew = "";

                        // The reduced result is cast to the full result type to reach Item, Info
                        // and Warning. A success item supplies the data and its notifications; any
                        // other item is described by ScanMsgResultResponse.
                        if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(AHVAVSReducedSalaryResultType))
                        {
                            result0 = (AHVAVSReducedSalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (((AHVAVSSalaryResultType)result0).Item.GetType() == typeof(AHVAVSSuccessType))
                            {
                                AHVLI = (AHVAVSSuccessType)((AHVAVSSalaryResultType)result0).Item;
                                strNew += GetNotificationType1Message(((AHVAVSSalaryResultType)result0).Info);
                                strNew += GetNotificationType1Message(((AHVAVSSalaryResultType)result0).Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(((AHVAVSSalaryResultType)result0).Item);
                        }
                        else
                        {
                            result1 = (AHVAVSSalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (result1.Item.GetType() == typeof(AHVAVSSuccessType))
                            {
                                AHVLI = (AHVAVSSuccessType)result1.Item;
                                strNew += GetNotificationType1Message(result1.Info);
                                strNew += GetNotificationType1Message(result1.Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(result1.Item);
                        }

                        // A success result belongs to this node when the reference contains "#"
                        // plus its branch number or the general "#AHV-AVS" reference. Results
                        // without an institution, such as pending or error results, are not
                        // filtered and are always shown.
                        if (AHVLI != null && AHVLI.Institution != null)
                        {
                            if (IDRef.Contains("#" + AHVLI.Institution.AKCCBranchNumber) || IDRef.Contains("#AHV-AVS"))
                                InfoFound = true;
                            else
                                continue;
                        }

                        // The notification or pending text gets its own row only when it is not
                        // empty.
                        if (!string.IsNullOrEmpty(strNew))
                        {
                            AddRowAndStdInfos(ShowGrid);
                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                        }

                        // The success items are a mixed list: totals, a date up to which changes
                        // are considered, the persons and a summary, each shown in its own row or
                        // rows.
                        if (AHVLI != null && AHVLI.Items != null)
                        {
                            foreach (object oif in AHVLI.Items)
                            {
                                strNew = "";

                                if (oif.GetType() == typeof(AHVAVSTotalsConsumerType))
                                {
                                    AddRowAndStdInfos(ShowGrid);

                                    AHVAVSTotalsConsumerType tnYear = (AHVAVSTotalsConsumerType)oif;
                                    // Amounts are formatted with "C", so the currency symbol and
                                    // separators follow the current culture.
                                    strNew += "Total AHVAVS Incomes: " + tnYear.TotalAHVAVSIncomes.ToString("C") + "\n";
                                    strNew += "Total AHVAVS Open: " + tnYear.TotalAHVAVSOpen.ToString("C") + "\n";
                                    strNew += "Total ALVAC Incomes: " + tnYear.TotalALVACIncomes.ToString("C") + "\n";
                                    strNew += "Total ALVAC Open: " + tnYear.TotalALVACOpen.ToString("C") + "\n";
                                    strNew += "Total ALVZACS Incomes: " + tnYear.TotalALVZACSIncomes.ToString("C") + "\n";
                                    strNew += "Total FLGLFA Incomes: " + tnYear.TotalFLGLFAIncomes.ToString("C") + "\n";

                                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                                }
                                else if (oif.GetType() == typeof(DateTime))
                                {
                                    DateTime tnDate = (DateTime)oif;
                                    strNew += "Changes Considered Up To: " + tnDate.ToLongDateString();
                                    AddRowAndStdInfos(ShowGrid);
                                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                                }
                                else if (oif.GetType() == typeof(AHVAVSPersonsType))
                                {
                                    AHVAVSPersonsType tnPersons = (AHVAVSPersonsType)oif;
                                    // One row per person with number and name. Entry, withdrawal
                                    // and mutation dates are collected into a detail text that is
                                    // appended after the notifications and the process state.
                                    for (int k = 0; tnPersons.Person != null && k < tnPersons.Person.Length; k++)
                                    {
                                        strNew = "";

                                        AddRowAndStdInfos(ShowGrid);
                                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.PersonalNr].Value = tnPersons.Person[k].EmployeeNumber;
                                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Name].Value = tnPersons.Person[k].Lastname;
                                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Vorname].Value = tnPersons.Person[k].Firstname;


                                        AHVAVSDeclarationCategoryType cat = tnPersons.Person[k].DeclarationCategory;
                                        string DetailDate = "";

                                        if (cat != null && cat.Entry != null)
                                            DetailDate += "Eintritt: " + cat.Entry.ValidAsOf.ToShortDateString() + "\n";

                                        if (cat != null && cat.Withdrawal != null)
                                            DetailDate += "Austritt: " + cat.Withdrawal.ValidAsOf.ToShortDateString() + "\n";

                                        // A missing category gives no mutations.
                                        DeclarationCategoryDetailBaseType[] tnDetail = cat != null ? cat.Mutation : null;
                                        for (int x = 0; tnDetail != null && x < tnDetail.Length; x++)
                                        {
                                            if (cat != null && cat.Mutation != null)
                                                DetailDate += "Mutation: " + tnDetail[x].ValidAsOf.ToShortDateString() + "\n";
                                        }

                                        strNew += GetNotificationTypeMessage(tnPersons.Person[k].Info);
                                        strNew += GetNotificationTypeMessage(tnPersons.Person[k].Warning);

                                        // The process state sets the text and the icon: accepted
                                        // keeps the green check, manual shows the question mark,
                                        // rejected the red cross.
                                        ProcessType ProcPers = tnPersons.Person[k].Process;

                                        if (ProcPers == ProcessType.Accepted)
                                            strNew += "Akzeptiert";
                                        else if (ProcPers == ProcessType.Manual)
                                        {
                                            strNew += "Manuell";
                                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.Fragezeichen];
                                        }
                                        else if (ProcPers == ProcessType.Rejected)
                                        {
                                            strNew += "Abgelehnt ";
                                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                                        }

                                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew + "\n" + DetailDate;

                                    }
                                }
                                else if (oif.GetType() == typeof(AHVAVSSummaryType))
                                {
                                    AHVAVSSummaryType tmpPersonSummary = (AHVAVSSummaryType)oif;
                                    strNew += "Number Of Person Tags: " + tmpPersonSummary.NumberOfPersonTags.ToString("0");
                                    AddRowAndStdInfos(ShowGrid);
                                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                                }
                            }
                        }
                    }
                }
            }
            else if (_Tr.SelectedNode.Name == "BVG-IDRef" && MainInfo.SalaryRequest.Job.Addressees.BVGLPP != null)
            {
                InfoFound = false;

                foreach (ResultList ResultResponses in MainInfo.ResultResponseList)
                {

                    if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(BVGLPPSalaryResultType) ||
                        ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(BVGLPPReducedSalaryResultType))
                    {
                        BVGLPPReducedSalaryResultType result0 = null;
                        BVGLPPSalaryResultType result1 = null;
                        BVGLPPSuccessType BVGLPP = null;
                        strNew = "";

                        if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(BVGLPPReducedSalaryResultType))
                        {
                            result0 = (BVGLPPReducedSalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (((BVGLPPSalaryResultType)result0).Item.GetType() == typeof(BVGLPPSuccessType))
                            {
                                BVGLPP = (BVGLPPSuccessType)((BVGLPPSalaryResultType)result0).Item;
                                strNew += GetNotificationType1Message(((BVGLPPSalaryResultType)result0).Info);
                                strNew += GetNotificationType1Message(((BVGLPPSalaryResultType)result0).Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(((BVGLPPSalaryResultType)result0).Item);
                        }
                        else if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(BVGLPPSalaryResultType))
                        {
                            result1 = (BVGLPPSalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (result1.Item.GetType() == typeof(BVGLPPSuccessType))
                            {
                                BVGLPP = (BVGLPPSuccessType)result1.Item;
                                strNew += GetNotificationType1Message(result1.Info);
                                strNew += GetNotificationType1Message(result1.Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(result1.Item);
                        }

                        if (BVGLPP != null && BVGLPP.Institution != null)
                        {
                            // BVG results are matched by "#" plus the insurance ID or the general
                            // "#BVG-LPP6" reference. Unlike the AHV group, the message row is
                            // added even when its text is empty.
                            if (IDRef.Contains("#" + BVGLPP.Institution.InsuranceID) || IDRef.Contains("#BVG-LPP6"))
                                InfoFound = true;
                            else
                                continue;
                        }

                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;

                        if (BVGLPP != null && BVGLPP.Staff != null)
                        {
                            // Each identified person gets a row whose text holds notifications
                            // and, per contribution, its BVG code details and its items.
                            for (int j0 = 0; BVGLPP.Staff.Identified != null && j0 < BVGLPP.Staff.Identified.Length; j0++)
                            { 
                                strNew = "";
                                
                                AddRowAndStdInfos(ShowGrid);
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.PersonalNr].Value = 
                                    CvtObjToString(BVGLPP.Staff.Identified[j0].SocialInsuranceIdentification.Item);
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Name].Value = BVGLPP.Staff.Identified[j0].Lastname;
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Vorname].Value = BVGLPP.Staff.Identified[j0].Firstname;

                                strNew += GetNotificationTypeMessage(BVGLPP.Staff.Identified[j0].Info);
                                strNew += GetNotificationTypeMessage(BVGLPP.Staff.Identified[j0].Warning);
                                
                                strNew += "\n";

                                BVGLPPContributionType[] Contributions = BVGLPP.Staff.Identified[j0].Contributions;
                                ItemsChoiceType2[] ItemNames;

                                // An identified person without contributions gets no contribution
                                // lines.
                                for (int k = 0; Contributions != null && k < Contributions.Length; k++)
                                {
                                    // Each BVG code attribute that is present adds a line
                                    // describing the mutation state, in a fixed order ending with
                                    // the code itself.
                                    if (Contributions[k].BVGLPPCode != null)
                                    {
                                        if (Contributions[k].BVGLPPCode.manualMutationRequiredFrom!=null)
                                            strNew += "Manuelle Mutation erforderlich (wurde nicht verarbeitet!): " + Contributions[k].BVGLPPCode.manualMutationRequiredFrom + "\n";
                                        if (Contributions[k].BVGLPPCode.automaticMutationPossibleFrom != null)
                                            strNew += "Automatische Mutation möglich: " + Contributions[k].BVGLPPCode.automaticMutationPossibleFrom + "\n";
                                        if (Contributions[k].BVGLPPCode.mappingFrom != null)
                                            strNew += "Automatisch Mutation erfolgt / Abbildungsregel: " + Contributions[k].BVGLPPCode.mappingFrom + "\n";
                                        if (Contributions[k].BVGLPPCode.automaticMutationProcessedFrom != null)
                                            strNew += "Automatische Mutation erfolgt von: " + Contributions[k].BVGLPPCode.automaticMutationProcessedFrom + "\n";
                                        if (Contributions[k].BVGLPPCode.Value != null)
                                            strNew += "BVG-Code: " + Contributions[k].BVGLPPCode.Value + "\n";
                                    }

                                    // A contribution without items or item names writes the text
                                    // collected so far and continues with the next contribution.
                                    if (Contributions[k].Items == null || Contributions[k].ItemsElementName == null)
                                    {
                                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                                        continue;
                                    }

                                    ItemNames = Contributions[k].ItemsElementName;

                                    // ItemsElementName and Items are parallel arrays: the name at
                                    // index x says what the value at index x means. Amounts are
                                    // shown only when the value is a decimal and dates only when
                                    // it is a DateTime; the three unknown or not available markers
                                    // set the question mark icon.
                                    for (int x = 0; x < ItemNames.Length; x++)
                                    {
                                        if (ItemNames[x] == ItemsChoiceType2.EmployerContribution)
                                        {
                                            if (Contributions[k].Items[x].GetType() == typeof(decimal))
                                                strNew += "Arbeitgeberbeitrag: " + ((decimal)Contributions[k].Items[x]).ToString("C") + "\n";
                                        }
                                        else if (ItemNames[x] == ItemsChoiceType2.EmployeeContribution)
                                        {
                                            if (Contributions[k].Items[x].GetType() == typeof(decimal))
                                                strNew += "Arbeitnehmerbeitrag: " + ((decimal)Contributions[k].Items[x]).ToString("C") + "\n";
                                        }
                                        else if (ItemNames[x] == ItemsChoiceType2.BVGLPPContributionPercentageSharedByThirdParty)
                                        {
                                            if (Contributions[k].Items[x].GetType() == typeof(decimal))
                                                strNew += "Beitrag durch Dritte: " + ((decimal)Contributions[k].Items[x]).ToString("C") + "\n";
                                        }
                                        else if (ItemNames[x] == ItemsChoiceType2.ValidAsOf)
                                        {
                                            if (Contributions[k].Items[x].GetType() == typeof(DateTime))
                                                strNew += "Gültig ab: " + ((DateTime)Contributions[k].Items[x]).ToShortDateString() + "\n";
                                        }
                                        else if (ItemNames[x] == ItemsChoiceType2.ValidityIsUnkown)
                                        {
                                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.Fragezeichen];
                                            strNew += "UNBEKANNT.\n";
                                        }
                                        else if (ItemNames[x] == ItemsChoiceType2.BVGLPPCodeMissing)
                                        {
                                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.Fragezeichen];
                                            strNew += "BVG-Code fehlend.\n";
                                        }
                                        else if (ItemNames[x] == ItemsChoiceType2.ContributionNotAvailable)
                                        {
                                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.Fragezeichen];
                                            strNew += "Beitrag nicht verfügbar.\n";
                                        }
                                    }

                                    strNew += "\n";

                                }

                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                            }


                            // Persons the institution expects but the declaration lacks are marked
                            // "VERMISST" with the red cross, and persons it does not know are
                            // marked "UNBEKANNT" the same way.
                            for (int j0 = 0; BVGLPP.Staff.Missing != null && j0 < BVGLPP.Staff.Missing.Length; j0++)
                            {
                                strNew = "";

                                AddRowAndStdInfos(ShowGrid);
                                strNew += "VERMISST:" + "\n";
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                     
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.PersonalNr].Value = 
                                    CvtObjToString(BVGLPP.Staff.Missing[j0].SocialInsuranceIdentification.Item);
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Name].Value = BVGLPP.Staff.Missing[j0].Lastname;
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Vorname].Value = BVGLPP.Staff.Missing[j0].Firstname;

                                strNew += GetNotificationTypeMessage(BVGLPP.Staff.Missing[j0].Info);
                                strNew += GetNotificationTypeMessage(BVGLPP.Staff.Missing[j0].Warning);

                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                            }

                            for (int j0 = 0; BVGLPP.Staff.Unknown != null && j0 < BVGLPP.Staff.Unknown.Length; j0++)
                            {
                                strNew = "";

                                AddRowAndStdInfos(ShowGrid);
                                strNew += "UNBEKANNT:" + "\n";
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                                
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.PersonalNr].Value =
                                    CvtObjToString(BVGLPP.Staff.Unknown[j0].SocialInsuranceIdentification.Item);
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Name].Value = BVGLPP.Staff.Unknown[j0].Lastname;
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Vorname].Value = BVGLPP.Staff.Unknown[j0].Firstname;
                                
                                strNew += GetNotificationTypeMessage(BVGLPP.Staff.Unknown[j0].Info);
                                strNew += GetNotificationTypeMessage(BVGLPP.Staff.Unknown[j0].Warning);
                                
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                            }

                        }
                    }


                }
            }
            else if (_Tr.SelectedNode.Name == "UVG-IDRef" && MainInfo.SalaryRequest.Job.Addressees.UVGLAA != null)
            {
                InfoFound = false;

                foreach (ResultList ResultResponses in MainInfo.ResultResponseList)
                {

                    if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(UVGLAASalaryResultType) ||
                        ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(UVGLAAReducedSalaryResultType))
                    {
                        UVGLAAReducedSalaryResultType result0 = null;
                        UVGLAASalaryResultType result1 = null;
                        UVGLAASuccessType UVGL = null;
                        strNew = "";

                        if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(UVGLAAReducedSalaryResultType))
                        {
                            result0 = (UVGLAAReducedSalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (((UVGLAASalaryResultType)result0).Item.GetType() == typeof(UVGLAASuccessType))
                            {
                                UVGL = (UVGLAASuccessType)((UVGLAASalaryResultType)result0).Item;
                                strNew += GetNotificationType1Message(((UVGLAASalaryResultType)result0).Info);
                                strNew += GetNotificationType1Message(((UVGLAASalaryResultType)result0).Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(((UVGLAASalaryResultType)result0).Item);
                        }
                        else
                        {
                            result1 = (UVGLAASalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (result1.Item.GetType() == typeof(UVGLAASuccessType))
                            {
                                UVGL = (UVGLAASuccessType)result1.Item;
                                strNew += GetNotificationType1Message(result1.Info);
                                strNew += GetNotificationType1Message(result1.Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(result1.Item);
                        }

                        if (UVGL != null && UVGL.Institution != null)
                        {
                            if (IDRef.Contains("#" + UVGL.Institution.InsuranceID) || IDRef.Contains("#UVG-LAA"))
                                InfoFound = true;
                            else
                                continue;
                        }

                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;



                        // The UVG receipt without completion is shown only when it is a totals
                        // object: person counts by sex, totals per branch for women and men, and
                        // the master total.
                        if (UVGL != null && UVGL.UVGLAAQuittanceWithoutCompletion != null)
                        {
                            strNew = "";
                            object oif = UVGL.UVGLAAQuittanceWithoutCompletion;

                            if (oif.GetType() == typeof(UVGLAATotalsConsumerType))
                            {
                                AddRowAndStdInfos(ShowGrid);

                                if (UVGL.Institution != null)
                                {
                                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Name].Value = UVGL.Institution.InsuranceCompanyName;
                                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = UVGL.Institution.InsuranceID;
                                }


                                UVGLAATotalsConsumerType tnQuittChild = (UVGLAATotalsConsumerType)oif;
                                strNew += "Number Of Female Persons: " + tnQuittChild.NumberOfFemalePersons + "\n";
                                strNew += "Number Of Male Persons: " + tnQuittChild.NumberOfMalePersons + "\n\n";

                                // The branch totals are enumerated without a null check, so a
                                // totals object is expected to carry this array.
                                UVGLAABranchTotalType[] tnBranchTotal = tnQuittChild.UVGLAABranchTotals;
                                foreach (UVGLAABranchTotalType uvglBranchTot in tnBranchTotal)
                                {
                                    strNew += "Branch Identifier: " + uvglBranchTot.BranchIdentifier + "\n";
                                    UVGLAAGenericTotalType uvglBranchTotGendPers = uvglBranchTot.FemaleTotals;
                                    strNew += "Female BUAPTotal: " + uvglBranchTotGendPers.BUAPTotal.ToString("C") + "\n";
                                    strNew += "Female NBUBUANPAPTotal: " + uvglBranchTotGendPers.NBUBUANPAPTotal.ToString("C") + "\n";
                                    uvglBranchTotGendPers = uvglBranchTot.MaleTotals;
                                    strNew += "Male BUAPTotal: " + uvglBranchTotGendPers.BUAPTotal.ToString("C") + "\n";
                                    strNew += "Male NBUBUANPAPTotal: " + uvglBranchTotGendPers.NBUBUANPAPTotal.ToString("C") + "\n\n";
                                }
                                strNew += "UVGLAA Master Total: " + tnQuittChild.UVGLAAMasterTotal.ToString("C") + "\n";

                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                            }
                        }
                    }


                }
            }
            else if (_Tr.SelectedNode.Name == "UVGZ-IDRef" && MainInfo.SalaryRequest.Job.Addressees.UVGZLAAC != null)
            {
                InfoFound = false;

                foreach (ResultList ResultResponses in MainInfo.ResultResponseList)
                {

                    if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(UVGZLAACSalaryResultType) ||
                        ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(UVGZLAACReducedSalaryResultType))
                    {
                        UVGZLAACReducedSalaryResultType result0 = null;
                        UVGZLAACSalaryResultType result1 = null;
                        UVGZLAACSuccessType UVGZL = null;
                        strNew = "";

                        if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(UVGZLAACReducedSalaryResultType))
                        {
                            result0 = (UVGZLAACReducedSalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (((UVGZLAACSalaryResultType)result0).Item.GetType() == typeof(UVGZLAACSuccessType))
                            {
                                UVGZL = (UVGZLAACSuccessType)((UVGZLAACSalaryResultType)result0).Item;
                                strNew += GetNotificationType1Message(((UVGZLAACSalaryResultType)result0).Info);
                                strNew += GetNotificationType1Message(((UVGZLAACSalaryResultType)result0).Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(((UVGZLAACSalaryResultType)result0).Item);
                        }
                        else
                        {
                            result1 = (UVGZLAACSalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (result1.Item.GetType() == typeof(UVGZLAACSuccessType))
                            {
                                UVGZL = (UVGZLAACSuccessType)result1.Item;
                                strNew += GetNotificationType1Message(result1.Info);
                                strNew += GetNotificationType1Message(result1.Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(result1.Item);
                        }

                        if (UVGZL != null && UVGZL.Institution != null)
                        {
                            // UVGZ results match by "#" plus the insurance ID or the general
                            // "#UVGZ-LAAC7" reference; the receipt lists totals per category and
                            // the master total.
                            if (IDRef.Contains("#" + UVGZL.Institution.InsuranceID) || IDRef.Contains("#UVGZ-LAAC7"))
                                InfoFound = true;
                            else
                                continue;
                        }

                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;


                        if (UVGZL != null && UVGZL.UVGZLAACQuittanceWithoutCompletion != null)
                        {
                            object oif = UVGZL.UVGZLAACQuittanceWithoutCompletion;

                            if (oif.GetType() == typeof(UVGZLAACTotalsConsumerType))
                            {
                                strNew = "";
                                AddRowAndStdInfos(ShowGrid);

                                if (UVGZL.Institution != null)
                                {
                                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Name].Value = UVGZL.Institution.InsuranceCompanyName;
                                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = UVGZL.Institution.InsuranceID;
                                }

                                UVGZLAACTotalsConsumerType tnQuittChild = (UVGZLAACTotalsConsumerType)oif;
                                GenericCategoryTotalType[] tnCategoryTotal = tnQuittChild.UVGZLAACCategoryTotals;
                                foreach (GenericCategoryTotalType categoryTotal in tnCategoryTotal)
                                {
                                    strNew += "Category Code: " + categoryTotal.CategoryCode + "\n";
                                    strNew += "Female Total: " + categoryTotal.FemaleTotal.ToString("C") + "\n";
                                    strNew += "Male Total: " + categoryTotal.MaleTotal.ToString("C") + "\n\n";
                                }

                                strNew += "UVGZLAAC Master Total: " + tnQuittChild.UVGZLAACMasterTotal.ToString("C") + "\n";
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                            }
                        }
                    }


                }
            }
            else if (_Tr.SelectedNode.Name == "FAK-IDRef" && MainInfo.SalaryRequest.Job.Addressees.FAKCAF != null)
            {
                InfoFound = false;

                foreach (ResultList ResultResponses in MainInfo.ResultResponseList)
                {

                    if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(FAKCAFSalaryResultType) ||
                        ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(FAKCAFReducedSalaryResultType))
                    {
                        FAKCAFReducedSalaryResultType result0 = null;
                        FAKCAFSalaryResultType result1 = null;
                        FAKCAFSuccessType FAKC = null;
                        strNew = "";

                        if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(FAKCAFReducedSalaryResultType))
                        {
                            result0 = (FAKCAFReducedSalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (((FAKCAFSalaryResultType)result0).Item.GetType() == typeof(FAKCAFSuccessType))
                            {
                                FAKC = (FAKCAFSuccessType)((FAKCAFSalaryResultType)result0).Item;
                                strNew += GetNotificationType1Message(((FAKCAFSalaryResultType)result0).Info);
                                strNew += GetNotificationType1Message(((FAKCAFSalaryResultType)result0).Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(((FAKCAFSalaryResultType)result0).Item);
                        }
                        else
                        {
                            result1 = (FAKCAFSalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (result1.Item.GetType() == typeof(FAKCAFSuccessType))
                            {
                                FAKC = (FAKCAFSuccessType)result1.Item;
                                strNew += GetNotificationType1Message(result1.Info);
                                strNew += GetNotificationType1Message(result1.Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(result1.Item);
                        }

                        if (FAKC != null && FAKC.Institution != null)
                        {
                            // FAK results match only by "#" plus the branch number; there is no
                            // general reference here.
                            if (IDRef.Contains("#" + FAKC.Institution.FAKCAFBranchNumber))
                                InfoFound = true;
                            else
                                continue;
                        }

                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;


                        if (InfoFound && FAKC != null)
                        {
                            if (FAKC.FAKCAFQuittanceWithoutCompletion != null)
                            {
                                strNew = "";

                                TotalFAKCAFPerCantonType[] tnQuittChild;

                                tnQuittChild = FAKC.FAKCAFQuittanceWithoutCompletion;
                                // All canton totals are appended into one text and written to the
                                // message row added above; the customer and branch numbers are
                                // written into that same row for each canton.
                                foreach (TotalFAKCAFPerCantonType FAKCQitt in tnQuittChild)
                                {

                                    if (FAKC.Institution != null)
                                    {
                                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Name].Value = FAKC.Institution.FAKCAFCustomerNumber;
                                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = FAKC.Institution.FAKCAFBranchNumber;
                                    }

                                    strNew += "Kanton: " + FAKCQitt.Canton.ToString() + "\n";
                                    strNew += "Total FAKCAF Contributory Salary: " + FAKCQitt.TotalFAKCAFContributorySalary.ToString("C") + "\n";
                                    strNew += "Total FAKCAF Family Income Supplement: " + FAKCQitt.TotalFAKCAFFamilyIncomeSupplement.ToString("C") + "\n";
                                    strNew += "Total FAKCAF Family Income Supplement Specified: ";
                                    if (FAKCQitt.TotalFAKCAFFamilyIncomeSupplementSpecified)
                                        strNew += "Ja";
                                    else
                                        strNew += "Nein";
                                }
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                            }
                        }

                    }

                }
            }
            else if (_Tr.SelectedNode.Name == "KTG-IDRef" && MainInfo.SalaryRequest.Job.Addressees.KTGAMC != null)
            {
                InfoFound = false;

                foreach (ResultList ResultResponses in MainInfo.ResultResponseList)
                {

                    if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(KTGAMCSalaryResultType) ||
                        ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(KTGAMCReducedSalaryResultType))
                    {
                        KTGAMCReducedSalaryResultType result0 = null;
                        KTGAMCSalaryResultType result1 = null;
                        KTGAMCSuccessType KTGA = null;
                        strNew = "";

                        if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(KTGAMCReducedSalaryResultType))
                        {
                            result0 = (KTGAMCReducedSalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (((KTGAMCSalaryResultType)result0).Item.GetType() == typeof(KTGAMCSuccessType))
                            {
                                KTGA = (KTGAMCSuccessType)((KTGAMCSalaryResultType)result0).Item;
                                strNew += GetNotificationType1Message(((KTGAMCSalaryResultType)result0).Info);
                                strNew += GetNotificationType1Message(((KTGAMCSalaryResultType)result0).Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(((KTGAMCSalaryResultType)result0).Item);
                        }
                        else
                        {
                            result1 = (KTGAMCSalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (result1.Item.GetType() == typeof(KTGAMCSuccessType))
                            {
                                KTGA = (KTGAMCSuccessType)result1.Item;
                                strNew += GetNotificationType1Message(result1.Info);
                                strNew += GetNotificationType1Message(result1.Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(result1.Item);
                        }

                        // KTG results match by "#" plus the insurance ID or the general
                        // "#KTG-AMC4" reference.
                        if (KTGA != null && KTGA.Institution != null)
                        {
                            if (IDRef.Contains("#" + KTGA.Institution.InsuranceID) || IDRef.Contains("#KTG-AMC4"))
                                InfoFound = true;
                            else
                                continue;
                        }

                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;


                        if (InfoFound && KTGA != null)
                        {
                            if (KTGA.KTGAMCQuittanceWithoutCompletion != null)
                            {
                                strNew = "";

                                KTGAMCTotalsConsumerType tnQuittChild;

                                tnQuittChild = KTGA.KTGAMCQuittanceWithoutCompletion;

                                if (KTGA.Institution != null)
                                {
                                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Name].Value = KTGA.Institution.InsuranceCompanyName;
                                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = KTGA.Institution.InsuranceID;
                                }

                                GenericCategoryTotalType[] tnCategoryTotal = tnQuittChild.KTGAMCCategoryTotals;
                                // Each category gets its own row, and strNew is reset per
                                // category. The master total is then appended to the last
                                // category's text. Example: categories A and B give row A with A's
                                // totals and row B with B's totals followed by the master total.
                                foreach (GenericCategoryTotalType categoryTotal in tnCategoryTotal)
                                {
                                    strNew = "";
                                    AddRowAndStdInfos(ShowGrid);

                                    strNew += "Category Code: " + categoryTotal.CategoryCode + "\n";
                                    strNew += "Female Total: " + categoryTotal.FemaleTotal.ToString("C") + "\n";
                                    strNew += "Male Total: " + categoryTotal.MaleTotal.ToString("C") + "\n\n";

                                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                                }

                                strNew += "KTGAMC Master Total: " + tnQuittChild.KTGAMCMasterTotal.ToString("C") + "\n";
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                            }
                        }
                    }


                }
            }
            else if (_Tr.SelectedNode.Name == "Statistic-IDRef" && MainInfo.SalaryRequest.Job.Addressees.Statistic != null)
            {
                InfoFound = false;

                foreach (ResultList ResultResponses in MainInfo.ResultResponseList)
                {

                    if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(StatisticSalaryResultType) ||
                    ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(StatisticReducedSalaryResultType))
                    {
                        StatisticReducedSalaryResultType result0 = null;
                        StatisticSalaryResultType result1 = null;
                        StatisticSuccessType SADReg = null;
                        strNew = "";

                        if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(StatisticReducedSalaryResultType))
                        {
                            result0 = (StatisticReducedSalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (((StatisticSalaryResultType)result0).Item.GetType() == typeof(StatisticSuccessType))
                            {
                                SADReg = (StatisticSuccessType)((StatisticSalaryResultType)result0).Item;
                                strNew += GetNotificationType1Message(((StatisticSalaryResultType)result0).Info);
                                strNew += GetNotificationType1Message(((StatisticSalaryResultType)result0).Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(((StatisticSalaryResultType)result0).Item);
                        }
                        else
                        {
                            result1 = (StatisticSalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (result1.Item.GetType() == typeof(StatisticSuccessType))
                            {
                                SADReg = (StatisticSuccessType)result1.Item;
                                strNew += GetNotificationType1Message(result1.Info);
                                strNew += GetNotificationType1Message(result1.Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(result1.Item);
                        }

                        // Statistic results are not filtered by institution, since its node
                        // carries "*"; every statistic result of the request is shown.
                        InfoFound = true;

                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;


                        if (InfoFound && SADReg != null && SADReg.StatisticQuittanceWithoutCompletion != null)
                        {
                            strNew = "";
                            AddRowAndStdInfos(ShowGrid);

                            StatisticQuittanceType tnQuittChild = SADReg.StatisticQuittanceWithoutCompletion;

                            strNew += "Number Of Person Tags: " + tnQuittChild.NumberOfPersonTags.ToString("0") + "\n";

                            ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                        }


                    }

                }
            }
            else if (_Tr.SelectedNode.Name == "QST-IDRef" && MainInfo.SalaryRequest.Job.Addressees.TaxAtSource != null)
            {
                InfoFound = false;

                foreach (ResultList ResultResponses in MainInfo.ResultResponseList)
                {

                    if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(TaxAtSourceSalaryResultType) ||
                        ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(TaxAtSourceReducedSalaryResultType))
                    {
                        TaxAtSourceReducedSalaryResultType resultA0 = null;
                        TaxAtSourceSalaryResultType resultA1 = null;
                        
                        TaxAtSourceResultSuccessType TaxSrcTaxRs = null;
                        strNew = "";

                        if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(TaxAtSourceReducedSalaryResultType))
                        {
                            resultA0 = (TaxAtSourceReducedSalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (((TaxAtSourceSalaryResultType)resultA0).Item.GetType() == typeof(TaxAtSourceResultSuccessType))
                            {
                                TaxSrcTaxRs = (TaxAtSourceResultSuccessType)((TaxAtSourceSalaryResultType)resultA0).Item;
                                strNew += GetNotificationType1Message(((TaxAtSourceSalaryResultType)resultA0).Info);
                                strNew += GetNotificationType1Message(((TaxAtSourceSalaryResultType)resultA0).Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(((TaxAtSourceSalaryResultType)resultA0).Item);
                        }
                        else
                        {
                            resultA1 = (TaxAtSourceSalaryResultType)ResultResponses.SalaryResultResponse.SalaryResult.Item;

                            if (resultA1.Item.GetType() == typeof(TaxAtSourceResultSuccessType))
                            {
                                TaxSrcTaxRs = (TaxAtSourceResultSuccessType)resultA1.Item;
                                strNew += GetNotificationType1Message(resultA1.Info);
                                strNew += GetNotificationType1Message(resultA1.Warning);
                            }
                            else
                                strNew += ScanMsgResultResponse(resultA1.Item);
                        }

                        if (TaxSrcTaxRs != null && TaxSrcTaxRs.Institution != null)
                        {
                            // Tax-at-source results match when the reference contains "#Kanton"
                            // plus the result's canton ID, the same form that ErsatzMeldungStart
                            // strips.
                            if (IDRef.Contains("#Kanton" + TaxSrcTaxRs.Institution.CantonID))
                                InfoFound = true;
                            else
                                continue;
                        }

                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;

                        

                        if (InfoFound && TaxSrcTaxRs != null && TaxSrcTaxRs.Items != null && TaxSrcTaxRs.Items.Length > 0)
                        {
                            // Like AHV, the success items are a mixed list; summaries produce no
                            // row, and every other row carries the canton in the institution
                            // column.
                            foreach (object oif in TaxSrcTaxRs.Items)
                            {
                                strNew = "";

                                if (oif.GetType() == typeof(TaxAtSourceTotalsConsumerType))
                                {
                                    TaxAtSourceTotalsConsumerType tnTaxAtSourceTotalsYear = (TaxAtSourceTotalsConsumerType)oif;
                                    

                                    AddRowAndStdInfos(ShowGrid);
                                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = TaxSrcTaxRs.Institution.CantonID.ToString();

                                    // The month texts are converted with Convert.ToDateTime under
                                    // the current culture and shown as abbreviated month and year;
                                    // a text that cannot be converted throws.
                                    strNew += "Current Month: " + Convert.ToDateTime(tnTaxAtSourceTotalsYear.TotalMonth.CurrentMonth).ToString("MMM yyyy") + "\n"; 
                                    strNew += "Total Month Taxable Earning: " + tnTaxAtSourceTotalsYear.TotalMonth.TotalTaxableEarning.ToString("C") + "\n";
                                    strNew += "Total Month TaxAtSource: " + tnTaxAtSourceTotalsYear.TotalMonth.TotalTaxAtSource.ToString("C") + "\n";
                                    strNew += "Total Month Commission: " + tnTaxAtSourceTotalsYear.TotalMonth.TotalCommission.ToString("C") + "\n\n";

                                    // Correction months, when present, are listed between the
                                    // current month and the year totals, each with its optional
                                    // period and its three totals.
                                    if (tnTaxAtSourceTotalsYear.CorrectionMonth != null)
                                    {
                                        TaxAtSourceTotalsCorrectionMonthType[] CorrectionMonths = tnTaxAtSourceTotalsYear.CorrectionMonth;
                                        
                                        foreach (TaxAtSourceTotalsCorrectionMonthType taxAtSourCorrMonth in CorrectionMonths)
                                        {
                                            strNew += "Correction Month: " + Convert.ToDateTime(taxAtSourCorrMonth.Month).ToString("MMM yyyy") + "\n";

                                            if (taxAtSourCorrMonth.Period != null)
                                            {
                                                TimePeriodType TimePer = taxAtSourCorrMonth.Period;
                                                strNew += "Time Period From - Bis: " + TimePer.from.ToShortDateString() + " - " + TimePer.until.ToShortDateString() + "\n";
                                            }

                                            strNew += "Total Correction Taxable Earning: " + taxAtSourCorrMonth.TotalTaxableEarning.ToString("C") + "\n";
                                            strNew += "Total Correction Commission: " + taxAtSourCorrMonth.TotalCommission.ToString("C") + "\n";
                                            strNew += "Total Correction Tax At Source: " + taxAtSourCorrMonth.TotalTaxAtSource.ToString("C") + "\n\n";
                                        }
                                    }

                                    strNew += "Year Period From - Bis:" + tnTaxAtSourceTotalsYear.TotalYear.Period.from.ToShortDateString() + " - " + tnTaxAtSourceTotalsYear.TotalYear.Period.until.ToShortDateString() + "\n";
                                    strNew += "Total Year Taxable Earning: " + tnTaxAtSourceTotalsYear.TotalYear.TotalTaxableEarning.ToString("C") + "\n";
                                    strNew += "Total Year TaxAtSource: " + tnTaxAtSourceTotalsYear.TotalYear.TotalTaxAtSource.ToString("C") + "\n";
                                    strNew += "Total Year Commission: " + tnTaxAtSourceTotalsYear.TotalYear.TotalCommission.ToString("C");

                                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                                }
                                else if (oif.GetType() == typeof(DateTime))
                                { 
                                    strNew = "";
                                    AddRowAndStdInfos(ShowGrid);
                                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = TaxSrcTaxRs.Institution.CantonID.ToString();
                                    DateTime tnTaxAtSourceContriUpTo = (DateTime)oif;
                                    strNew += "Changes Considered Up To: " + tnTaxAtSourceContriUpTo.ToLongDateString() + "\n";

                                    ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                                }
                                else if (oif.GetType() == typeof(TaxAtSourceSummaryType))
                                {
                                }
                                else if (oif.GetType() == typeof(TaxAtSourcePersonsType))
                                {
                                    TaxAtSourcePersonsType tnTaxAtSourcePersons = (TaxAtSourcePersonsType)oif;

                                    // One row per tax-at-source person. Corrections awaiting the
                                    // company show their comment; reversals show the comment and
                                    // then the old and new values through
                                    // MakeQstCorrectionMessage.
                                    for (int k = 0; tnTaxAtSourcePersons != null && k < tnTaxAtSourcePersons.Person.Length; k++)
                                    {
                                        strNew = "";

                                        AddRowAndStdInfos(ShowGrid);
                                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.InstIDRef].Value = TaxSrcTaxRs.Institution.CantonID.ToString();
                                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.PersonalNr].Value = tnTaxAtSourcePersons.Person[k].EmployeeNumber;
                                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Name].Value = tnTaxAtSourcePersons.Person[k].Lastname;
                                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Vorname].Value = tnTaxAtSourcePersons.Person[k].Firstname;
                                        
                                        strNew += GetNotificationTypeMessage(tnTaxAtSourcePersons.Person[k].Info);
                                        strNew += GetNotificationTypeMessage(tnTaxAtSourcePersons.Person[k].Warning);

                                        TaxAtSourceSalaryConsumerType[] TaxAtSourceSalaries = tnTaxAtSourcePersons.Person[k].TaxAtSourceSalaries;
                                        for (int l = 0; TaxAtSourceSalaries != null && l < TaxAtSourceSalaries.Length; l++)
                                        {
                                            CorrectionResultType[] taxAtSrcCorr = TaxAtSourceSalaries[l].Correction;

                                            for (int m = 0; taxAtSrcCorr != null && m < taxAtSrcCorr.Length; m++)
                                            {
                                                if (taxAtSrcCorr[m].Item.GetType() == typeof(AwaitCorrectionFromCompanyType))
                                                {
                                                    AwaitCorrectionFromCompanyType tmpAwaitCorrectionFromC = (AwaitCorrectionFromCompanyType)taxAtSrcCorr[m].Item;
                                                    strNew += GetNotificationTypeMessage(tmpAwaitCorrectionFromC.Comment);
                                                }
                                                else if (taxAtSrcCorr[m].Item.GetType() == typeof(ReversalResultType))
                                                {
                                                    ReversalResultType tmpReversalResult = (ReversalResultType)taxAtSrcCorr[m].Item;
                                                    strNew += GetNotificationTypeMessage( tmpReversalResult.Comment) + "\n\n";

                                                    if (tmpReversalResult.Old != null)
                                                    {
                                                        strNew += "Korrektur Monat alt: " + tmpReversalResult.Month + "\n";
                                                        strNew += MakeQstCorrectionMessage(tmpReversalResult.Old);
                                                    }

                                                    if (tmpReversalResult.New != null)
                                                    {
                                                        strNew += "Korrektur Monat neu: " + tmpReversalResult.Month + "\n";
                                                        strNew += MakeQstCorrectionMessage(tmpReversalResult.New);
                                                    }

                                                    strNew += "\n";
                                                }
                                            }
                                        }

                                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                                    }
                                } // else if (oif.GetType() == typeof(TaxAtSourcePersonsType))
                            } //foreach (object oif in TaxSrcTaxRs.Items) 
                        } // if (InfoFound && TaxSrcTaxRs !=null && TaxSrcTaxRs.Items != null && TaxSrcTaxRs.Items.Length > 0) 
                    } //if (ResultResponses.SalaryResultResponse.SalaryResult.Item.GetType() == typeof(TaxAtSourceSalaryResultType)) 
                } //foreach(ResultList ResultResponses in MainInfo.ResultResponseList) 
            } //else if (_Tr.SelectedNode.Name == "QST-IDRef" && MainInfo.SalaryRequest.Job.Addressees.TaxAtSource != null) 
        }

        /// <summary>
        /// Builds the text for one side (old or new) of a tax-at-source reversal: rate-determining
        /// earning if specified, entry, mutation and withdrawal reasons, taxable earning if
        /// specified, the tax amount, and the category when TaxAtSourceSpecified is set.
        /// </summary>
        private string MakeQstCorrectionMessage(TaxAtSourceOldNewResultType TaxAtSourceOldNewResult)
        {
            string strNew = "";

            // Amounts marked by a ...Specified flag are printed only when the flag is set, so
            // values that were absent in the XML are not shown as zero.
            if (TaxAtSourceOldNewResult != null && TaxAtSourceOldNewResult.AscertainedTaxableEarningSpecified)
            {
                strNew += "Satzbestimmender-Lohn: " + TaxAtSourceOldNewResult.AscertainedTaxableEarning.ToString("C") + "\n\n";
            }

            DeclarationCategoryType DeclarCategory;
            DeclarationCategoryDetailMutationType[] DeclarMutation;

            if (TaxAtSourceOldNewResult.DeclarationCategory != null)
            {
                DeclarCategory = TaxAtSourceOldNewResult.DeclarationCategory;
                if (DeclarCategory != null && DeclarCategory.Entry != null)
                {
                    strNew += "Gründe für Eintritt / Von: " + DeclarCategory.Entry.ValidAsOf.ToShortDateString() + "\n";
                    // Each reason enum value maps to a fixed label; a value without a branch adds
                    // no label, but the line break is still written.
                    if (DeclarCategory.Entry.Reason == DeclarationCategoryReasonEntryType.EmployeeCompany)
                        strNew += "- Firmen Eintritt";
                    else if (DeclarCategory.Entry.Reason == DeclarationCategoryReasonEntryType.CantonChange)
                        strNew += "- Kanton wechsel";
                    else if (DeclarCategory.Entry.Reason == DeclarationCategoryReasonEntryType.Other)
                        strNew += "- Andrere";
                    strNew += "\n";
                }

                if (DeclarCategory != null && DeclarCategory.Mutation != null)
                {
                    DeclarMutation = DeclarCategory.Mutation;
                    for (int x=0; DeclarMutation!=null && x<DeclarMutation.Length; x++)
                    {
                        strNew += "Gründe für Mutation / Von: " + DeclarMutation[x].ValidAsOf.ToShortDateString() + "\n";
                        if (DeclarCategory.Mutation[x].Reason == DeclarationCategoryReasonMutationType.CivilState)
                            strNew += "- civilstate";
                        else if (DeclarCategory.Mutation[x].Reason == DeclarationCategoryReasonMutationType.PartnerWork)
                            strNew += "- Partner Work";
                        else if (DeclarCategory.Mutation[x].Reason == DeclarationCategoryReasonMutationType.Sideline)
                            strNew += "- Sideline";
                        else if (DeclarCategory.Mutation[x].Reason == DeclarationCategoryReasonMutationType.PartnerWork_IT)
                            strNew += "- Partner Work IT";
                        else if (DeclarCategory.Mutation[x].Reason == DeclarationCategoryReasonMutationType.Residence)
                            strNew += "- Residence";
                        else if (DeclarCategory.Mutation[x].Reason == DeclarationCategoryReasonMutationType.ChurchTax)
                            strNew += "- Church Tax";
                        else if (DeclarCategory.Mutation[x].Reason == DeclarationCategoryReasonMutationType.ActivityRate)
                            strNew += "- ActivityRate";
                        else if (DeclarCategory.Mutation[x].Reason == DeclarationCategoryReasonMutationType.Other)
                            strNew += "- Andrere";
                        strNew += "\n";
                    }
                }
                

                if (DeclarCategory != null && DeclarCategory.Withdrawal != null)
                { 
                    strNew += "Gründe für Eintritt / Von: " + DeclarCategory.Withdrawal.ValidAsOf.ToShortDateString() + "\n";
                    if (DeclarCategory.Withdrawal.Reason == DeclarationCategoryReasonWithdrawalType.EmployeeCompany)
                        strNew += "- Withdrawal Company";
                    else if (DeclarCategory.Withdrawal.Reason == DeclarationCategoryReasonWithdrawalType.Naturalization)
                        strNew += "- Naturalization";
                    else if (DeclarCategory.Withdrawal.Reason == DeclarationCategoryReasonWithdrawalType.Temporary)
                        strNew += "- Temporary";
                    else if (DeclarCategory.Withdrawal.Reason == DeclarationCategoryReasonWithdrawalType.CantonChange)
                        strNew += "- Canton Change";
                    else if (DeclarCategory.Withdrawal.Reason == DeclarationCategoryReasonWithdrawalType.Other)
                        strNew += "- Andrere";
                    strNew += "\n";
                    
                }


            }

            


            if (TaxAtSourceOldNewResult != null && TaxAtSourceOldNewResult.TaxableEarningSpecified)
            {
                strNew += "Quellensteuerpflichtige Lohn: " + TaxAtSourceOldNewResult.TaxableEarning.ToString("C") + "\n";
            }

            // The tax amount has no Specified flag and is printed in every case, so a missing
            // value shows as zero.
            strNew += "Quellensteuer Betrag: " + TaxAtSourceOldNewResult.TaxAtSource.ToString("C") + "\n";

            // The category item's runtime type decides the text: a predefined category gives its
            // label, an ItemChoiceType1 item takes the label from ItemElementName, and a string is
            // shown as an open category.
            if (TaxAtSourceOldNewResult != null && TaxAtSourceOldNewResult.TaxAtSourceSpecified)
            {
                TaxAtSourceCategoryType temp = TaxAtSourceOldNewResult.TaxAtSourceCategory;
                if (temp != null && temp.Item.GetType() == typeof(CategoryPredefinedType))
                {
                    CategoryPredefinedType x0;
                    x0 = (CategoryPredefinedType)temp.Item;
                    strNew += "Kategorien ohne QST-Tarifcode:\n";
                    if (x0 == CategoryPredefinedType.SpecialAgreement)
                        strNew += "- Sondervereinbarung\n";
                    else if (x0 == CategoryPredefinedType.AuditorFeeResidenceAbroad)
                        strNew += "- VR Honorar Wohnsitz im Ausland\n";
                    else if (x0 == CategoryPredefinedType.MonetaryAllowancesResidenceAbroad)
                        strNew += "- Geldwerte Leistungen Wohnsitz im Ausland\n";
                    strNew += "\n";
                }
                else if (temp != null && temp.Item.GetType() == typeof(ItemChoiceType1))
                {
                    ItemChoiceType1 x0;
                    x0 = temp.ItemElementName;
                    strNew += "Kategorien ohne QST-Tarifcode:\n";
                    if (x0 == ItemChoiceType1.CategoryEmployeeParticipation)
                        strNew += "- Freitext der Mitarbeiterbeteiligung\n";
                    else if (x0 == ItemChoiceType1.FreeTextEmployeeParticipation)
                        strNew += "- Kategorie der Mitarbeiterbeteiligung\n";
                    else if (x0 == ItemChoiceType1.TaxAtSourceCode)
                        strNew += "- QST-Code\n";
                    strNew += "\n";
                }
                else if (temp != null && temp.Item.GetType() == typeof(String))
                    strNew += "Kategorien offen:" + temp.Item + "\n";
            }

            return strNew;
        }

        /// <summary>
        /// Contract counterpart of the salary details, covering BVG institutions only. Results
        /// match by the institution ID or "#BVG-LPP6", and persons show only their notifications,
        /// without contribution details.
        /// </summary>
        private void MakeRowsResultContractInstitutionDetails(DataGridView ShowGrid, bool ShowAll)
        {
            if (_Tr.SelectedNode.Level != 2) return;

            ShowGrid.Rows.Clear();
            ShowGrid.Enabled = true;

            ShowColumns(ShowGrid, _Tr.SelectedNode.Level, _Tr.SelectedNode.Name);
            ShowGrid.Refresh();

            string IDRef = _Tr.SelectedNode.Tag.ToString();
            string strNew = "";
            bool InfoFound = false;

            if (_Tr.SelectedNode.Name == "BVG-IDRef" && MainInfo.SalaryRequest.Job.Addressees.BVGLPP != null)
            {
                InfoFound = false;

                foreach (ResultList ResultResponses in MainInfo.ResultResponseList)
                {

                    if (ResultResponses.ContractResultResponse.SalaryResult.Item.GetType() == typeof(BVGLPPSalaryResultType)
                        || ResultResponses.ContractResultResponse.SalaryResult.Item.GetType() == typeof(BVGLPPReducedSalaryResultType))
                    {
                        BVGLPPReducedSalaryResultType result0 = null;
                        BVGLPPSalaryResultType result1 = null;
                        BVGLPPSuccessType BVGLPP = null;
                        strNew = "";

                        if (ResultResponses.ContractResultResponse.SalaryResult.Item.GetType() == typeof(BVGLPPReducedSalaryResultType))
                        {
                            result0 = (BVGLPPReducedSalaryResultType)ResultResponses.ContractResultResponse.SalaryResult.Item;

                            if (((BVGLPPSalaryResultType)result0).Item.GetType() == typeof(BVGLPPSuccessType))
                            {
                                BVGLPP = (BVGLPPSuccessType)((BVGLPPSalaryResultType)result0).Item;
                                strNew += GetNotificationType1Message(((BVGLPPSalaryResultType)result0).Info);
                                strNew += GetNotificationType1Message(((BVGLPPSalaryResultType)result0).Warning);
                            }
                            else
                                strNew = ScanMsgResultResponse(((BVGLPPSalaryResultType)result0).Item);

                        }
                        else if (ResultResponses.ContractResultResponse.SalaryResult.Item.GetType() == typeof(BVGLPPSalaryResultType))
                        {
                            result1 = (BVGLPPSalaryResultType)ResultResponses.ContractResultResponse.SalaryResult.Item;

                            if (result1.Item.GetType() == typeof(BVGLPPSuccessType))
                            {
                                BVGLPP = (BVGLPPSuccessType)result1.Item;
                                strNew += GetNotificationType1Message(result1.Info);
                                strNew += GetNotificationType1Message(result1.Warning);
                            }
                            else
                                strNew = ScanMsgResultResponse(result1.Item);

                        }

                        if (BVGLPP != null && BVGLPP.Institution != null)
                        {
                            // Unlike the salary path, the institution ID is searched without a "#"
                            // prefix.
                            if (IDRef.Contains(BVGLPP.Institution.institutionID) || IDRef.Contains("#BVG-LPP6"))
                                InfoFound = true;
                            else
                                continue;
                        }

                        AddRowAndStdInfos(ShowGrid);
                        ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;

                        string SocialNr = "";
                        strNew = "";
                        
                        if (BVGLPP != null && BVGLPP.Staff != null)
                        {
                            for (int j0 = 0; BVGLPP.Staff.Identified != null && j0 < BVGLPP.Staff.Identified.Length; j0++)
                            {
                                strNew = "";

                                AddRowAndStdInfos(ShowGrid);

                                SocialNr = "";
                                // The social insurance number is shown only when the
                                // identification item is a string; any other item leaves the cell
                                // empty.
                                if (BVGLPP.Staff.Identified[j0].SocialInsuranceIdentification.Item.GetType() == typeof(string))
                                    SocialNr = (string)BVGLPP.Staff.Identified[j0].SocialInsuranceIdentification.Item;
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.PersonalNr].Value = SocialNr;
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Name].Value = BVGLPP.Staff.Identified[j0].Lastname;
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Vorname].Value = BVGLPP.Staff.Identified[j0].Firstname;

                                strNew += GetNotificationTypeMessage(BVGLPP.Staff.Identified[j0].Info);
                                strNew += GetNotificationTypeMessage(BVGLPP.Staff.Identified[j0].Warning);
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                            }

                            for (int j0 = 0; BVGLPP.Staff.Missing != null && j0 < BVGLPP.Staff.Missing.Length; j0++)
                            {
                                strNew = "";

                                AddRowAndStdInfos(ShowGrid);
                                strNew += "VERMISST:" + "\n";
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                                
                                SocialNr = "";
                                if (BVGLPP.Staff.Missing[j0].SocialInsuranceIdentification.Item.GetType() == typeof(string))
                                    SocialNr = (string)BVGLPP.Staff.Missing[j0].SocialInsuranceIdentification.Item;
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.PersonalNr].Value = SocialNr;
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Name].Value = BVGLPP.Staff.Missing[j0].Lastname;
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Vorname].Value = BVGLPP.Staff.Missing[j0].Firstname;

                                strNew += GetNotificationTypeMessage(BVGLPP.Staff.Missing[j0].Info);
                                strNew += GetNotificationTypeMessage(BVGLPP.Staff.Missing[j0].Warning);
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                            }

                            for (int j0 = 0; BVGLPP.Staff.Unknown != null && j0 < BVGLPP.Staff.Unknown.Length; j0++)
                            {
                                strNew = "";

                                AddRowAndStdInfos(ShowGrid);
                                strNew += "UNBEKANNT:" + "\n";
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Status].Value = _imageList.Images[(int)eImg.RotesX];
                                
                                SocialNr = "";
                                if (BVGLPP.Staff.Unknown[j0].SocialInsuranceIdentification.Item.GetType() == typeof(string))
                                    SocialNr = (string)BVGLPP.Staff.Unknown[j0].SocialInsuranceIdentification.Item;
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.PersonalNr].Value = SocialNr;
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Name].Value = BVGLPP.Staff.Unknown[j0].Lastname;
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Vorname].Value = BVGLPP.Staff.Unknown[j0].Firstname;

                                strNew += GetNotificationTypeMessage(BVGLPP.Staff.Unknown[j0].Info);
                                strNew += GetNotificationTypeMessage(BVGLPP.Staff.Unknown[j0].Warning);
                                ShowGrid.Rows[ShowGrid.Rows.Count - 1].Cells[(int)eCol.Meldung].Value = strNew;
                            }
                        }
                    }
                }
            }
        }

        

        /// <summary>
        /// The list is stored in the static field, so setting it on one instance changes the images
        /// used by all instances.
        /// </summary>
        public void SetImageList(ImageList imageList)
        {
            _imageList = imageList;
        }

        /// <summary>
        /// Walks from any node up to its root and returns the root. MainInfo becomes the root's Tag
        /// as a FilesInfos, or null when the root has no Tag. A null node or empty Name returns
        /// null without touching MainInfo, which then keeps its earlier value.
        /// </summary>
        public TreeNode InitMainInfosFromTreeRoot(TreeNode SelectedNode)
        {
            if (SelectedNode == null || string.IsNullOrEmpty(SelectedNode.Name)) return null;

            // Cleared first, so a failed lookup leaves no stale request behind.
            MainInfo = null;

            TreeNode tmpNode = SelectedNode;
            while (tmpNode.Parent != null)
                tmpNode = tmpNode.Parent;


            // A root Tag that is not a FilesInfos would throw here; the string-tagged placeholder
            // root never reaches this line because its empty Name stops the method above.
            MainInfo = (FilesInfos)tmpNode.Tag;

            return tmpNode;
        }

        /// <summary>
        /// Hides every column except column 0 (the status icon). Then it shows the columns for the
        /// tree level (Level) and for the institution group (GroupName).
        /// </summary>
        private void ShowColumns(DataGridView ShowGrid, int Level, string GroupName)
        {
            // Starts at 1, so column 0 (Status) keeps whatever visibility it has.
            for (int i = 1; i < ShowGrid.Columns.Count; i++)
            {
                ShowGrid.Columns[i].Visible = false;
            }

            // The message column is shown at every level.
            ShowGrid.Columns[(int)eCol.Meldung].Visible = true;

            if (Level == 0)
            {
                ShowGrid.Columns[(int)eCol.InstIDRef].Visible = true;
                ShowGrid.Columns[(int)eCol.Freigeben].Visible = true;
                ShowGrid.Columns[(int)eCol.JobKey].Visible = true;
                ShowGrid.Columns[(int)eCol.DeclarationID].Visible = true;

                ShowGrid.Columns[(int)eCol.Quittung].Visible = true;
                ShowGrid.Columns[(int)eCol.RequestID].Visible = true;
                ShowGrid.Columns[(int)eCol.Resultat].Visible = true;

            }
            else if (Level == 1)
            {
                ShowGrid.Columns[(int)eCol.InstIDRef].Visible = true;
            }
            else if (Level == 2)
            {
                
                // Institution nodes show person columns for AHV, Lohnausweis, BVG and tax at
                // source, and an institution and name column for UVG, UVGZ, FAK and KTG. The names
                // compared here are the keys set in AddTreeNodesJobAddressees.
                if (GroupName == "AHV-IDRef" || GroupName == "Lohnausweis-IDRef")
                {
                    ShowGrid.Columns[(int)eCol.Pdf].Visible = true;
                    ShowGrid.Columns[(int)eCol.PersonalNr].Visible = true;
                    ShowGrid.Columns[(int)eCol.Name].Visible = true;
                    ShowGrid.Columns[(int)eCol.Vorname].Visible = true;
                    
                }
                else if (GroupName == "BVG-IDRef")
                {
                    ShowGrid.Columns[(int)eCol.PersonalNr].Visible = true;
                    ShowGrid.Columns[(int)eCol.Name].Visible = true;
                    ShowGrid.Columns[(int)eCol.Vorname].Visible = true;
                    
                }
                else if (GroupName == "UVG-IDRef" || GroupName == "UVGZ-IDRef" || GroupName == "FAK-IDRef" || GroupName == "KTG-IDRef")
                {
                    ShowGrid.Columns[(int)eCol.InstIDRef].Visible = true;
                    ShowGrid.Columns[(int)eCol.Name].Visible = true;
                    
                }
                else if (GroupName == "QST-IDRef")
                {
                    ShowGrid.Columns[(int)eCol.InstIDRef].Visible = true;
                    ShowGrid.Columns[(int)eCol.PersonalNr].Visible = true;
                    ShowGrid.Columns[(int)eCol.Name].Visible = true;
                    ShowGrid.Columns[(int)eCol.Vorname].Visible = true;

                }
            }
        }

        /// <summary>
        /// Formats notifications as one line each, "level (code) description". Line breaks inside
        /// the parts are removed, so each notification stays on one line; null or empty input
        /// returns "".
        /// </summary>
        private string GetNotificationTypeMessage(NotificationType[] Notification)
        {
            if (Notification == null || Notification.Length < 1)
                return "";
            else
            {
                string Msg = "";

                for (int j = 0; Notification != null && j < Notification.Length; j++)
                {
                    Msg += Notification[j].QualityLevel.ToString().Trim().Replace("\n", "") + " (" + Notification[j].DescriptionCode.Trim().Replace("\n", "") + ") " + Notification[j].Description.Trim().Replace("\n", "") + "\n";
                }

                return Msg;
            }
        }

        /// <summary>
        /// Same line format for NotificationType1, but only the level's line breaks are replaced by
        /// ". "; code and description are taken unchanged.
        /// </summary>
        private string GetNotificationType1Message(NotificationType1[] NotificationT1)
        {
            if (NotificationT1 == null || NotificationT1.Length < 1)
                return "";
            else
            {
                string Msg = "";

                for (int j = 0; NotificationT1 != null && j < NotificationT1.Length; j++)
                {
                    Msg += NotificationT1[j].QualityLevel.ToString().Trim().Replace("\n", ". ") + " (" + NotificationT1[j].DescriptionCode + ") " + NotificationT1[j].Description + "\n";
                }

                return Msg;
            }
        }

        /// <summary>
        /// Combines a success response's warnings and infos, one per line; a null response or null
        /// ResponseState gives "".
        /// </summary>
        private string GetSuccessResponseMessage(SuccessResponseType SuccessResponse)
        {
            if (SuccessResponse == null || SuccessResponse.ResponseState == null)
                return "";
            else
            {
                string Msg = "";
                NotificationType1[] MsgNotif = null;

                // Any response code with a numeric value above 0 adds the "accepted with warning"
                // heading before the lines.
                if ((int)SuccessResponse.ResponseState.Code > 0)
                    Msg = "Akzeptiert mit warnung\r\n";

                if (SuccessResponse.ResponseState.Warning != null)
                {
                    MsgNotif = SuccessResponse.ResponseState.Warning;

                    for (int j = 0; MsgNotif != null && j < MsgNotif.Length; j++)
                    {
                        Msg += MsgNotif[j].QualityLevel + " (" + MsgNotif[j].DescriptionCode + ") " + MsgNotif[j].Description + "\n";
                    }
                }

                if (SuccessResponse.ResponseState.Info != null)
                {
                    MsgNotif = SuccessResponse.ResponseState.Info;

                    for (int j = 0; MsgNotif != null && j < MsgNotif.Length; j++)
                    {
                        Msg += MsgNotif[j].QualityLevel + " (" + MsgNotif[j].DescriptionCode + ") " + MsgNotif[j].Description + "\n";
                    }
                }

                // Trim removes the trailing line break of the last notification.
                return Msg.Trim();
            }
        }

        /// <summary>
        /// Joins errors, warnings and infos of the fault information, then the detail text, and the
        /// end-user text after " - ". Example: no fault entries, detail "D", end-user "E" gives "D
        /// - E". An empty result lets callers put in their own fixed error text.
        /// </summary>
        public string GetErrorResponseMessage(ErrorResponseType ErrorResponse)
        {
            if (ErrorResponse == null )
                return "";
            else
            {
                string Msg = "";
                NotificationType1[] MsgNotif = null;
                
                if (ErrorResponse.FaultInformation != null)
                {
                    
                    if (ErrorResponse.FaultInformation.FaultState.Error != null)
                    {
                        MsgNotif = ErrorResponse.FaultInformation.FaultState.Error;

                        for (int j = 0; MsgNotif != null && j < MsgNotif.Length; j++)
                        {
                            Msg += MsgNotif[j].QualityLevel + " (" + MsgNotif[j].DescriptionCode + ") " + MsgNotif[j].Description + "\n";
                        }
                    }

                    if (ErrorResponse.FaultInformation.FaultState.Warning != null)
                    {
                        MsgNotif = ErrorResponse.FaultInformation.FaultState.Warning;

                        for (int j = 0; MsgNotif != null && j < MsgNotif.Length; j++)
                        {
                            Msg += MsgNotif[j].QualityLevel + " (" + MsgNotif[j].DescriptionCode + ") " + MsgNotif[j].Description + "\n";
                        }
                    }

                    if (ErrorResponse.FaultInformation.FaultState.Info != null)
                    {
                        MsgNotif = ErrorResponse.FaultInformation.FaultState.Info;

                        for (int j = 0; MsgNotif != null && j < MsgNotif.Length; j++)
                        {
                            Msg += MsgNotif[j].QualityLevel + " (" + MsgNotif[j].DescriptionCode + ") " + MsgNotif[j].Description + "\n";
                        }
                    }
                }

                if (ErrorResponse.DetailInformation != null)
                {
                    Msg += ErrorResponse.DetailInformation;
                }

                // The separator is added only when text came before, so an end-user text alone
                // appears without " - ".
                if (ErrorResponse.EndUserInformation != null)
                {
                    if (Msg.Length > 0) Msg += " - ";
                    Msg += ErrorResponse.EndUserInformation;
                }

                return Msg.Trim();
            }
        }

        /// <summary>
        /// Formats only the warnings of a contribution person; null input or no warnings give "".
        /// </summary>
        private string GetContributionsPersonMessage(ContributionsPersonType ContributionsPerson)
        {
            string Msg = "";

            if (ContributionsPerson == null || ContributionsPerson.Warning == null)
                return "";
            else
            { 
                NotificationType[] MsgNotif = ContributionsPerson.Warning;

                for (int j = 0; MsgNotif != null && j < MsgNotif.Length; j++)
                {
                    Msg += MsgNotif[j].QualityLevel + " (" + MsgNotif[j].DescriptionCode + ") " + MsgNotif[j].Description + "\n";
                }
                return Msg.Trim();
            }
        }

        /// <summary>
        /// Writes the release expiry into the cell and colours the text red when the date has
        /// passed; the return value reports whether it has passed.
        /// </summary>
        private bool ShowCellExpiryDateQuittung(DataGridViewCell Cell, DateTime ExpiryDate)
        {
            Cell.Value = "Freigabeablauf: " + ExpiryDate;

            if (ExpiryDate < DateTime.Now)
            {
                Cell.Style.ForeColor = System.Drawing.Color.Red;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Turns an identification item into display text; null and the two empty marker types give
        /// "".
        /// </summary>
        private string CvtObjToString(object StrObj)
        {
            if (StrObj == null || StrObj.GetType() == typeof(EmptyType) || StrObj.GetType() == typeof(EmptyType1))
                return "";
            else
                return StrObj.ToString();
        }

        /// <summary>
        /// Describes a result item that is not a success: an error gives "FEHLER: " plus the error
        /// text; a processing item gives the waiting text with the expected availability date,
        /// institution identifier and name; a minimal result state gives the not-yet-released text
        /// with its identifiers. Types that match none of these give "".
        /// </summary>
        private string ScanMsgResultResponse(object ResultResponse)
        {
            string WaitMsg = "Meldung ist in Bearbeitung/Erwartet am: ";
            string WaitMsg2= "Meldung ist noch nicht freigegeben! (CompletionReleaseIsMissing or NotSupported): ";
            string retMsg = "";

            if (ResultResponse.GetType() == typeof(ErrorResponseType))
            {
                retMsg += "FEHLER: " + GetErrorResponseMessage((ErrorResponseType)ResultResponse);
            }
            else
            {
                // Exact runtime types are compared, so processing types are tested before the
                // minimal result states. Each processing object is cast to its minimal result
                // state type to reach the institution identifiers.
                if (ResultResponse.GetType() == typeof(AHVAVSProcessingType))
                {
                    AHVAVSProcessingType x0 = (AHVAVSProcessingType)ResultResponse;
                    retMsg += WaitMsg + x0.ExpectedAvailability.ToShortDateString() + " - " + ((AHVAVSMinimalResultStateType)x0).Institution.AKCCBranchNumber + " - " + x0.AddresseeContext.InstitutionName;
                }
                else if (ResultResponse.GetType() == typeof(FAKCAFProcessingType))
                {
                    FAKCAFProcessingType x0 = (FAKCAFProcessingType)ResultResponse;
                    retMsg += WaitMsg + x0.ExpectedAvailability.ToShortDateString() + " - " + ((FAKCAFMinimalResultStateType)x0).Institution.FAKCAFBranchNumber + " - " + x0.AddresseeContext.InstitutionName;
                }
                else if (ResultResponse.GetType() == typeof(BVGLPPProcessingType))
                {
                    BVGLPPProcessingType x0 = (BVGLPPProcessingType)ResultResponse;
                    retMsg += WaitMsg + x0.ExpectedAvailability.ToShortDateString() + " - " + ((BVGLPPMinimalResultStateType)x0).Institution.institutionID + " - " + x0.AddresseeContext.InstitutionName;
                }
                else if (ResultResponse.GetType() == typeof(KTGAMCProcessingType))
                {
                    KTGAMCProcessingType x0 = (KTGAMCProcessingType)ResultResponse;
                    retMsg += WaitMsg + x0.ExpectedAvailability.ToShortDateString() + " - " + ((KTGAMCMinimalResultStateType)x0).Institution.InsuranceID + " - " + x0.AddresseeContext.InstitutionName;
                }
                else if (ResultResponse.GetType() == typeof(UVGZLAACProcessingType))
                {
                    UVGZLAACProcessingType x0 = (UVGZLAACProcessingType)ResultResponse;
                    retMsg += WaitMsg + x0.ExpectedAvailability.ToShortDateString() + " - " + ((UVGZLAACMinimalResultStateType)x0).Institution.InsuranceID + " - " + x0.AddresseeContext.InstitutionName;
                }
                else if (ResultResponse.GetType() == typeof(StatisticProcessingType))
                {
                    StatisticProcessingType x0 = (StatisticProcessingType)ResultResponse;
                    retMsg += WaitMsg + x0.ExpectedAvailability.ToShortDateString() + " - #BfS - " + x0.AddresseeContext.InstitutionName;
                }
                else if (ResultResponse.GetType() == typeof(TaxAtSourceProcessingType))
                {
                    TaxAtSourceProcessingType x0 = (TaxAtSourceProcessingType)ResultResponse;
                    retMsg += WaitMsg + x0.ExpectedAvailability.ToShortDateString() + " - " + ((TaxAtSourceMinimalResultStateType)x0).Institution.CantonID + " - " + x0.AddresseeContext.InstitutionName;
                }
                else if (ResultResponse.GetType() == typeof(AHVAVSMinimalResultStateType))
                {
                    AHVAVSMinimalResultStateType x0 = (AHVAVSMinimalResultStateType)ResultResponse;
                    retMsg += WaitMsg2 + x0.Institution.AKCCBranchNumber + " - " + x0.Institution.AKCCCustomerNumber;
                }
                else if (ResultResponse.GetType() == typeof(FAKCAFMinimalResultStateType))
                {
                    FAKCAFMinimalResultStateType x0 = (FAKCAFMinimalResultStateType)ResultResponse;
                    retMsg += WaitMsg2 + x0.Institution.FAKCAFBranchNumber + " - " + x0.Institution.FAKCAFCustomerNumber;
                }
                else if (ResultResponse.GetType() == typeof(BVGLPPMinimalResultStateType))
                {
                    BVGLPPMinimalResultStateType x0 = (BVGLPPMinimalResultStateType)ResultResponse;
                    retMsg += WaitMsg2 + x0.Institution.institutionID + " - " + x0.Institution.InsuranceCompanyName;
                }
                else if (ResultResponse.GetType() == typeof(KTGAMCMinimalResultStateType))
                {
                    KTGAMCMinimalResultStateType x0 = (KTGAMCMinimalResultStateType)ResultResponse;
                    retMsg += WaitMsg2 + x0.Institution.InsuranceID + " - " + x0.Institution.InsuranceCompanyName;
                }
                else if (ResultResponse.GetType() == typeof(UVGZLAACMinimalResultStateType))
                {
                    UVGZLAACMinimalResultStateType x0 = (UVGZLAACMinimalResultStateType)ResultResponse;
                    retMsg += WaitMsg2 + x0.Institution.InsuranceID + " - " + x0.Institution.InsuranceCompanyName;
                }
                else if (ResultResponse.GetType() == typeof(UVGLAAMinimalResultStateType))
                {
                    UVGLAAMinimalResultStateType x0 = (UVGLAAMinimalResultStateType)ResultResponse;
                    retMsg += WaitMsg2 + x0.Institution.InsuranceID + " - " + x0.Institution.InsuranceCompanyName;
                }
                else if (ResultResponse.GetType() == typeof(TaxAtSourceMinimalResultStateType))
                {
                    TaxAtSourceMinimalResultStateType x0 = (TaxAtSourceMinimalResultStateType)ResultResponse;
                    retMsg += WaitMsg2 + x0.Institution.CantonID + " - " + x0.Institution.CustomerIdentity;
                }
            }
            return retMsg;
        }
    }
}
