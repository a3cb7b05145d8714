/*
 * Pushes rows of many local tables to an online service on each timer tick, then pulls opinion
 * answers back. For each table the handler binds SyncDataGridView to one to three queries from
 * sync. It walks the rows and sends each row's cells as strings through the matching Online
 * method, with the action "insert" or "update". A row is marked through the matching sync state
 * call only when onlineQueryStatus reads "yes" after a 1.5 s pause. The grid is shared scratch
 * state: its columns are cleared before each rebind, and cells are read by position, never by
 * name. A tick runs only while the SyncService setting is "yes" and no earlier tick is still
 * running, and an exception outside the image uploads is logged and ends the tick early.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MibeRio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// True while a tick runs. pictureBox1.Visible cannot tell, since it reads false for every
        /// control while the form is hidden in the tray.
        /// </summary>
        bool syncTickRunning = false;

        /*Online DataBase*/
        private async void timer1_Tick(object sender, EventArgs e)
        {
            /*Check sync status from database setting table*/
            if (Properties.Settings.Default.SyncService == "yes")
            {
                /*Test connection state*/
                if (syncTickRunning == false)
                {
                    //Success STATE
                    syncTickRunning = true;
                    // pictureBox1 stays shown for the whole tick and is hidden again only after
                    // the try/catch below, so it ends hidden on both the normal path and the
                    // failing path.
                    pictureBox1.Visible = true;
                    // Everything from the connection test to the last table sits in this one try.
                    // The first exception anywhere, say a null cell in row 2 of the third table,
                    // therefore skips every remaining row and table for this tick. Rows not yet
                    // marked keep their local state, because their state call never ran.
                    try
                    {

                    //Check for connection first
                    await OnlineTestConnection();

                    // syncTickRunning is the only guard against overlapping ticks. Every await below
                    // lets the form keep handling messages, so the timer goes on firing while this
                    // tick is still running. Those later ticks return at once because syncTickRunning
                    // is already set, and it is cleared again after the last table, or after a
                    // step of the tick throws, so that the next tick runs again. This
                    // method only reads internetStatus and never assigns it, so after the
                    // connection test its value holds for every pass. Even with nothing pending,
                    // the tick waits at least 34.5 s: 23 third passes, each with a 1.5 s wait
                    // before its query. When the answers download runs, another 10 s is added, for
                    // 44.5 s in all.
                    if (internetStatus == "yes")
                    {
                        //Sync date to database
                        //Select Setting.SyncPruductsGroup_Insert = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetProductsGroup(false, false);
                        // Binding runs synchronously on the UI thread: the form handles no
                        // messages while SyncGetProductsGroup runs, unlike during the awaits
                        // further down. A result with no rows skips the loop, so the pass then
                        // costs only its query.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Each row is read by cell position 0 through 10, so the result needs
                            // at least 11 columns in the order OnlineProductsGroup takes its
                            // arguments. With fewer, Cells[10] throws and the outer catch ends the
                            // tick. With 3 rows, i runs 0, 1, 2.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // This method itself only ever writes "no" to onlineQueryStatus. A
                                // "yes" seen after the pause can therefore only come from code
                                // outside this method that runs during the send or the pause.
                                onlineQueryStatus = "no";
                                // Shown before the probe, so it is already visible if the probe
                                // fails and the loop breaks.
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Leaves only this pass. The rows after i are not sent this
                                    // tick, and the next pass still binds its own result and
                                    // probes again before its first row.
                                    break;
                                }

                                /*Send data to online*/
                                await OnlineProductsGroup("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString());
                                // The status is read only after this pause, so a "yes" set at any
                                // point during the send or these 1.5 s counts for this row. The
                                // pause also makes each row cost at least 1.5 s: 20 pending groups
                                // add 30 s to the tick.
                                await Task.Delay(1500);

                                // The match is exact and case-sensitive. Any other value,
                                // including the "no" set at the top of this row, leaves the row
                                // unmarked and its local state unchanged.
                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key handed to the state call. Like every state
                                    // call in this handler, it passes true, false, and it runs
                                    // synchronously on the UI thread.
                                    sync.SyncUpdateStatePoductsGroup_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Not reached after a break, so a failed probe leaves pictureBox3
                                // shown until a later row hides it or the catch does.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Removing the old columns before rebinding means the columns the grid
                        // builds for the next result come from that result alone. Cells[n] in the
                        // next pass then follows the new column order, not the one just used.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncPruductsGroup_Insert = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetProductsGroup(false, true);
                        // The second group query passes the flags false, true. Its rows go out
                        // with the action "insert", as in the first pass; only the third group
                        // pass sends "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Uses the same 11-cell layout as the first pass. i is declared per
                            // loop, so this pass starts again at row 0 of its own result.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Without this reset, a "yes" left over from the previous row
                                // would mark this row even if its own send changed nothing.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // A failed probe here skips the rest of the second pass only;
                                    // the 1.5 s pause and the third group query still follow.
                                    break;
                                }

                                /*Send data to online*/
                                await OnlineProductsGroup("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString());

                                // The state is read only after this pause, as in the first pass; 5
                                // rows here add at least 7.5 s.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same state call and flags as the first
                                    // pass, so nothing in this handler records which pass sent the
                                    // row.
                                    sync.SyncUpdateStatePoductsGroup_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Cleared before the pause, so the grid shows no columns during the wait
                        // that follows.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncPruductsGroup = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetProductsGroup(true, true);
                        // The third group query passes the flags true, true, and it is the only
                        // group pass whose rows are sent with "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Still 11 cells, 0 through 10, in the same order as the two insert
                            // passes.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset so that the update for this row is judged only by what
                                // happens during its own send and pause.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // A failed probe ends the group updates for this tick; the
                                    // product passes that follow still bind their results and
                                    // probe on their own.
                                    break;
                                }

                                /*Send data to online*/
                                await OnlineProductsGroup("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString());

                                // As in every pass, 1.5 s per row; 4 update rows take at least 6 s
                                // here before the products start.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // The update pass marks through the same call and flags as the
                                    // insert passes.
                                    sync.SyncUpdateStatePoductsGroup_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // This clear sits between two different layouts: products have 24 cells,
                        // so the 11 group columns must not carry over into the product grid.
                        SyncDataGridView.Columns.Clear();

                        /*Products*/
                        //Select Setting.SyncPruducts_Insert = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetProducts(false, false);
                        // The first product query passes the flags false, false. A single result
                        // row here costs at least 1.5 s, plus the send and one image upload
                        // attempt.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Rows are read as 24 cells, 0 to 23, in the order OnlineProducts
                            // takes them; cell 0 also names the image file further down.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row, so only this row's send and pause can turn the
                                // status into "yes".
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // After a break no image is uploaded for the remaining rows
                                    // either, because the upload sits inside the loop after the
                                    // send.
                                    break;
                                }

                                //Send data to online
                                await OnlineProducts("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[17].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[18].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[19].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[20].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[21].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[22].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[23].Value.ToString());
                                // The pause and the state check come before the image upload, so
                                // the mark for a row never waits on its upload; the upload only
                                // delays the next row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // The mark is written before the upload is tried, so a marked
                                    // product can still lack its image on the server, and the
                                    // empty catch below keeps no record of that.
                                    sync.SyncUpdateStatePoducts_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden before the upload starts, so pictureBox3 is not shown
                                // during the upload.
                                pictureBox3.Visible = false;

                                /*Upload product image to sever*/
                                try
                                {
                                    // The Images folder is resolved two levels above the folder of
                                    // the entry executable: for an executable in X\bin\Release
                                    // this reads X\Images. The path is rebuilt for every row.
                                    String FilePath = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location) + "\\..\\..\\Images\\";

                                    // The using block disposes the client once the awaited upload
                                    // finishes or throws, and a fresh client is made for each
                                    // product row.
                                    using (WebClient client1 = new WebClient())
                                    {
                                    // The image name is "p", then cell 0, then ".jpg", so a
                                    // product whose cell 0 reads 17 maps to p17.jpg. Nothing
                                    // checks that the file exists first. A file that does not
                                    // exist makes the upload throw, and the catch below absorbs
                                    // it.
                                    String myFile = FilePath + "p" + SyncDataGridView.Rows[i].Cells[0].Value.ToString() + ".jpg";
                                    // DefaultCredentials hands over the credentials of the account
                                    // the program runs under; they are used only if the server
                                    // asks for authentication.
                                    client1.Credentials = CredentialCache.DefaultCredentials;
                                    // The upload is awaited, so the UI thread keeps handling
                                    // messages until the file is sent or the request fails. With
                                    // "POST" the file goes up as a multipart form body in a field
                                    // named "file". The host is taken from domain_TXT.Text as it
                                    // stands. The upload runs whether or not the record send above
                                    // returned "yes".
                                    await client1.UploadFileTaskAsync("https://" + domain_TXT.Text + "/public/images/upload.php", "POST", myFile);
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        // Clears the 24 product columns before the second product query binds.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncPruducts_Insert = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetProducts(false, true);
                        // The second product query passes the flags false, true. Its rows also go
                        // out as "insert", and each one also triggers an image upload.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same 24-cell layout as before. A database null in any cell reads as
                            // an empty string through ToString, while a cell whose Value is null
                            // throws and ends the tick.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe and the send, so a row that breaks out of
                                // the loop leaves the status at "no".
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // On a failed probe the loop stops before this row's send and
                                    // upload. Earlier rows of this pass keep the marks and uploads
                                    // they already got.
                                    break;
                                }

                                //Send data to online
                                await OnlineProducts("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[17].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[18].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[19].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[20].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[21].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[22].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[23].Value.ToString());
                                // The state for this row is read after this pause, and the upload
                                // waits for it too.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same key cell and flags as the product insert pass.
                                    sync.SyncUpdateStatePoducts_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // The indicator is off again before the image upload of this row.
                                pictureBox3.Visible = false;

                                /*Upload product image to sever*/
                                try
                                {
                                    // Same folder rule as the insert pass: Images, two levels
                                    // above the entry executable's folder.
                                    String FilePath = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location) + "\\..\\..\\Images\\";

                                    // One client per row, disposed when its upload ends either
                                    // way.
                                    using (WebClient client1 = new WebClient())
                                    {
                                    // Same name rule as the insert pass, so product 17 again maps
                                    // to p17.jpg, and the file is sent again for every row of this
                                    // pass.
                                    String myFile = FilePath + "p" + SyncDataGridView.Rows[i].Cells[0].Value.ToString() + ".jpg";
                                    // Credentials are set as in the insert pass, before the upload
                                    // starts.
                                    client1.Credentials = CredentialCache.DefaultCredentials;
                                    // Runs for every row that got past the probe, whatever
                                    // onlineQueryStatus read. A missing file, a refused connection
                                    // or an error status from the server all throw into the empty
                                    // catch, and the loop goes on with the next row.
                                    await client1.UploadFileTaskAsync("https://" + domain_TXT.Text + "/public/images/upload.php", "POST", myFile);
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        // Clears the product columns before the pause and the third product query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncPruducts_Insert = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetProducts(true, true);
                        // The third product query passes the flags true, true; it is the only
                        // product pass that sends "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Twenty-four cells again. A product that stands in all three product
                            // results would have its image uploaded three times in one tick, once
                            // per pass.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Cleared per row; the image upload below does not read or change
                                // this status.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // A failed probe here ends the product updates, and no further
                                    // image uploads are tried in this tick.
                                    break;
                                }

                                //Send data to online
                                await OnlineProducts("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[17].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[18].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[19].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[20].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[21].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[22].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[23].Value.ToString());
                                // Each update row waits these 1.5 s, then a full upload; 6 rows
                                // cost at least 9 s plus six uploads.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // The update pass marks through the same
                                    // SyncUpdateStatePoducts_TB call as the insert passes.
                                    sync.SyncUpdateStatePoducts_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden before the upload, as in the other product passes.
                                pictureBox3.Visible = false;

                                /*Upload product image to sever*/
                                try
                                {
                                    // Same folder rule as the two earlier product passes.
                                    String FilePath = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location) + "\\..\\..\\Images\\";
                                    // A fresh client per row, disposed by the using block.
                                    using (WebClient client1 = new WebClient())
                                    {
                                    // Same image name rule: p, then cell 0, then .jpg.
                                    String myFile = FilePath + "p" + SyncDataGridView.Rows[i].Cells[0].Value.ToString() + ".jpg";
                                    // Credentials are set as in the earlier product passes.
                                    client1.Credentials = CredentialCache.DefaultCredentials;
                                    // The update pass uploads to the same endpoint, with the same
                                    // method and form field as the insert passes, so the request
                                    // alone does not show which pass sent it. Failures go to the
                                    // empty catch.
                                    await client1.UploadFileTaskAsync("https://" + domain_TXT.Text + "/public/images/upload.php", "POST", myFile);
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        // Clears the product columns before the accountant box query, whose rows
                        // have only 4 cells.
                        SyncDataGridView.Columns.Clear();

                        /*Accountant Boxes*/
                        //Select Setting.SyncAccountantBox = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetAccountantBoxes(false, false);
                        // The first accountant box query passes the flags false, false; its rows
                        // are sent through OnlineAccountantBoxes.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Only cells 0 to 3 are read, so a result with more than 4 columns
                            // still works, and the extra columns are never sent.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset so that a "yes" left by the last product row cannot mark
                                // the first box row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops only the box inserts; the second box query still binds
                                    // and probes before its own first row.
                                    break;
                                }

                                //Send data to online
                                await OnlineAccountantBoxes("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString());

                                // The send is small with four cells, yet each row still costs the
                                // full 1.5 s: 40 rows add a minute.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // This table's state call carries a different name prefix from
                                    // the others, but it takes the same key cell and the same
                                    // true, false flags.
                                    sync.SP_SyncUpdateStateAccountantBoxes_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden at the end of each completed box row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the box columns before the second box query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncAccountantBox = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetAccountantBoxes(false, true);
                        // The second box query passes the flags false, true; its rows are sent
                        // with "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Four cells per row again, 0 through 3.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row, before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // A failed probe skips the rest of this pass; the pause and
                                    // the third box query still follow.
                                    break;
                                }

                                //Send data to online
                                await OnlineAccountantBoxes("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString());

                                // The status is read after this pause, not right after the send.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same state call and flags as the first box pass.
                                    sync.SP_SyncUpdateStateAccountantBoxes_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause that precedes the third box query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncAccountantBox = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetAccountantBoxes(true, true);
                        // The third box query passes the flags true, true; the only box pass that
                        // sends "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same four cells, in the same order as the insert passes.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row, so only this row's update can mark it.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the box updates; the box transfer passes still run.
                                    break;
                                }

                                //Send data to online
                                await OnlineAccountantBoxes("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString());

                                // 1.5 s per row here too.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same call as the two insert passes.
                                    sync.SP_SyncUpdateStateAccountantBoxes_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the 4 box columns before the transfer query, whose rows have 12
                        // cells.
                        SyncDataGridView.Columns.Clear();

                        /*Accountant Boxes Transfer*/
                        //Select Setting.SyncAccountantBoxTransfer = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetAccountantBoxesTransfer(false, false);
                        // The first box transfer query passes the flags false, false. It runs only
                        // after all three box passes of this tick.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Cells 0 to 11 are read, 12 per row; a result narrower than that
                            // throws on the last index and ends the tick.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset for this row before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops only this transfer pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineAccountantBoxesTransfer("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString());

                                // The status is read only after this pause; 8 transfer rows take
                                // at least 12 s.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key, with the same flags as everywhere in this
                                    // handler.
                                    sync.SyncUpdateStateAccountantBoxesTransfer_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden at the end of each completed transfer row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the 12 transfer columns before the next transfer query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncAccountantBoxTransfer = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetAccountantBoxesTransfer(false, true);
                        // The second transfer query passes the flags false, true; its rows are
                        // sent as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same 12-cell layout as the first transfer pass.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Without this reset, a "yes" from the previous row would mark
                                // this one regardless of its own send.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // A failed probe skips the remaining rows of this pass only.
                                    break;
                                }

                                //Send data to online
                                await OnlineAccountantBoxesTransfer("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString());

                                // The same 1.5 s pause before the state check.
                                await Task.Delay(1500);

                                if(onlineQueryStatus == "yes")
                                {
                                    // Uses the same state call and flags as the first transfer
                                    // pass.
                                    sync.SyncUpdateStateAccountantBoxesTransfer_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(),true,false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause and the third transfer query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncAccountantBoxTransfer = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetAccountantBoxesTransfer(true, true);
                        // The third transfer query passes the flags true, true; this pass alone
                        // sends "update" for transfers.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Twelve cells, 0 to 11, in the same order as the insert passes.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the transfer updates; the buy bill passes still run.
                                    break;
                                }

                                //Send data to online
                                await OnlineAccountantBoxesTransfer("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString());

                                // 1.5 s per row before the state is read.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same call as the transfer insert passes.
                                    sync.SyncUpdateStateAccountantBoxesTransfer_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the transfer columns before the buy bill query, whose rows have
                        // 15 cells.
                        SyncDataGridView.Columns.Clear();

                        /*Bil Buy*/
                        //Select Setting.SyncBillBuy = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetBuyBill(false, false);
                        // The first buy bill query passes the flags false, false. Buy bills run
                        // after every accountant pass and before buy bill details.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Fifteen cells per row, 0 to 14, in the order OnlineBuyBill takes
                            // them.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row so that only this bill's send can mark it.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops only this bill pass; the second bill query still runs.
                                    break;
                                }

                                //Send data to online
                                await OnlineBuyBill("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString());

                                // At least 1.5 s per bill: 12 new bills add 18 s.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the state call, with the flags true,
                                    // false.
                                    sync.SyncUpdateStateBuyBill_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden at the end of each completed bill row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the 15 bill columns before the second bill query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncBillBuy = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetBuyBill(false, true);
                        // The second buy bill query passes the flags false, true, and its rows go
                        // out as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same 15-cell layout as the first bill pass.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe for each row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // A failed probe skips the rest of this pass; the pause and
                                    // the third bill query follow.
                                    break;
                                }

                                //Send data to online
                                await OnlineBuyBill("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString());

                                // The state is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first bill pass.
                                    sync.SyncUpdateStateBuyBill_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third bill query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncBillBuy = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetBuyBill(true, true);
                        // The third buy bill query passes the flags true, true; the only buy bill
                        // pass that sends "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Fifteen cells again, in the same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the bill updates; the bill details pass still runs and
                                    // probes on its own.
                                    break;
                                }

                                //Send data to online
                                await OnlineBuyBill("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString());

                                // 1.5 s per update row before the check.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same call as the bill insert passes.
                                    sync.SyncUpdateStateBuyBill_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the bill columns before the details query, whose rows have 6
                        // cells.
                        SyncDataGridView.Columns.Clear();

                        /*Bill Buy Details*/
                        //Select Setting.SyncBillBuyDetails = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetBuyBillDetails(false, false);
                        // Only a (false, false) query runs for buy bill details, so no details row
                        // is ever sent with "update" in this handler.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Six cells, 0 to 5, per detail row.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset so that a "yes" from the last bill row cannot mark the
                                // first detail row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops the details pass; the bill log pass follows.
                                    break;
                                }

                                //Send data to online
                                await OnlineBuyBillDetails("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString());

                                // Each detail row costs at least 1.5 s: a bill with 10 lines adds
                                // 15 s.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the details state call.
                                    sync.SyncUpdateStateBuyBillDetails_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed detail row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the 6 detail columns before the log query.
                        SyncDataGridView.Columns.Clear();

                        /*Bill Buy Log*/
                        //Select Setting.SyncBillBuyLog = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetBuyBillLog_TB(false, false);
                        // Buy bill log also has a single (false, false) pass, so log rows are only
                        // ever sent as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Twelve cells per log row, 0 to 11.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops only the log pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineBuyBillLog("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString());

                                // The status is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked by cell 0, with the flags true, false.
                                    sync.SyncUpdateStateBuyBillLog_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed log row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the log columns before the CamManNot query, whose rows have 8
                        // cells.
                        SyncDataGridView.Columns.Clear();

                        /*CameMan not Send table*/
                        //Select Setting.SyncCamManNot = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetCamManNot_TB(false, false);
                        // The first CamManNot query passes the flags false, false; its rows are
                        // sent through OnlineCamManNot.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Eight cells, 0 to 7, per row.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this pass; the second CamManNot query still runs.
                                    break;
                                }

                                //Send data to online
                                await OnlineCamManNot("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString());

                                // At least 1.5 s per row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the CamManNot state call.
                                    sync.SyncUpdateStateCamManNot_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second CamManNot query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncCamManNot = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetCamManNot_TB(false, true);
                        // The second CamManNot query passes the flags false, true; its rows are
                        // sent as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same 8-cell layout.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row, so an earlier "yes" cannot carry over.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass only.
                                    break;
                                }

                                //Send data to online
                                await OnlineCamManNot("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[7].Value.ToString());

                                // The state is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first CamManNot pass.
                                    sync.SyncUpdateStateCamManNot_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third CamManNot query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncCamManNot = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetCamManNot_TB(true, true);
                        // The third CamManNot query passes the flags true, true; its rows are sent
                        // as "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Eight cells, in the same order as the insert passes.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the CamManNot updates; the customer passes still run.
                                    break;
                                }

                                //Send data to online
                                await OnlineCamManNot("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[7].Value.ToString());

                                // 1.5 s per row before the check.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same call as the CamManNot inserts.
                                    sync.SyncUpdateStateCamManNot_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the 8 CamManNot columns before the customer query, whose rows
                        // have 9 cells.
                        SyncDataGridView.Columns.Clear();

                        /*Customers*/
                        //Select Setting.SyncCustomers = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetCustomers_TB(false, false);
                        // The first customer query passes the flags false, false; its rows are
                        // sent through OnlineCustomers.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Nine cells per row, 0 to 8; a result with fewer columns throws on
                            // Cells[8].
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per customer row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops only this customer pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineCustomers("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString());

                                // 1.5 s per customer: 30 new customers add 45 s.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the customer state call.
                                    sync.SyncUpdateStateCustomers_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second customer query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncCustomers = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetCustomers_TB(false, true);
                        // The second customer query passes the flags false, true; its rows go out
                        // as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same 9-cell layout as the first customer pass.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // A failed probe skips the rest of this pass; the pause and
                                    // the third query still follow.
                                    break;
                                }

                                //Send data to online
                                await OnlineCustomers("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[8].Value.ToString());

                                // The status is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first customer pass.
                                    sync.SyncUpdateStateCustomers_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third customer query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncCustomers = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetCustomers_TB(true, true);
                        // The third customer query passes the flags true, true; the only customer
                        // pass that sends "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Nine cells, same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the customer updates; the message passes still run.
                                    break;
                                }

                                //Send data to online
                                await OnlineCustomers("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[8].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same customer state call.
                                    sync.SyncUpdateStateCustomers_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the customer columns before the sent-messages query, whose rows
                        // have 3 cells.
                        SyncDataGridView.Columns.Clear();

                        /*MessagesSent table*/
                        //Select Setting.SyncMessagesSent = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetMessagesSent_TB(false, false);
                        // A single (false, false) query for sent messages; its rows go through
                        // OnlineMessagesSent.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Only cells 0 to 2 are read per row.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops the sent-messages pass; the templates pass follows.
                                    break;
                                }

                                //Send data to online
                                await OnlineMessagesSent("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString());

                                // Even with three short cells, each message still costs at least
                                // 1.5 s: 100 messages add 150 s.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the sent-messages state call.
                                    sync.SyncUpdateStateMessagesSent_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }
                        //MeesegeSent does not have update function
                        SyncDataGridView.Columns.Clear();

                        /*MessagesTemplates table*/
                        //Select Setting.SyncMessagesTemplates = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetMessagesTemplates_TB(false, false);
                        // Templates also get only a (false, false) pass, so no template row is
                        // sent with "update" here.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Ten cells per template row, 0 to 9.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per template row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops only the templates pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineMessagesTemplates("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString());

                                // The status is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked by cell 0, with the flags true, false.
                                    sync.SyncUpdateStateMessagesTemplates_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the template columns before the pay voucher query, whose rows
                        // have 14 cells.
                        SyncDataGridView.Columns.Clear();

                        /*PayVoucher Table*/
                        //Select Setting.SyncPayVoucher = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetPayVoucher_TB(false, false);
                        // The first pay voucher query passes the flags false, false; its rows are
                        // sent through OnlinePayVoucher.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Fourteen cells, 0 to 13, per voucher row.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per voucher row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this voucher pass; the second query still runs.
                                    break;
                                }

                                //Send data to online
                                await OnlinePayVoucher("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString());

                                // At least 1.5 s per voucher.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the voucher state call.
                                    sync.SyncUpdateStatePayVoucher_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second voucher query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncPayVoucher = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetPayVoucher_TB(false, true);
                        // The second voucher query passes the flags false, true; its rows go out
                        // as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same 14-cell layout.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass; the pause and the third query
                                    // follow.
                                    break;
                                }

                                //Send data to online
                                await OnlinePayVoucher("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[13].Value.ToString());

                                // The state is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first voucher pass.
                                    sync.SyncUpdateStatePayVoucher_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third voucher query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncPayVoucher = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetPayVoucher_TB(true, true);
                        // The third voucher query passes the flags true, true; the only voucher
                        // pass that sends "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Fourteen cells, in the same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the voucher updates; the voucher log pass still runs.
                                    break;
                                }

                                //Send data to online
                                await OnlinePayVoucher("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                SyncDataGridView.Rows[i].Cells[13].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same voucher state call.
                                    sync.SyncUpdateStatePayVoucher_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the voucher columns before the voucher log query, whose rows have
                        // 11 cells.
                        SyncDataGridView.Columns.Clear();

                        /*pay voucher log Table*/
                        //Select Setting.SyncPayVoucherLog = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetPayVoucherLog_TB(false, false);
                        // A single (false, false) query for the pay voucher log, whose rows are
                        // sent through OnlinePayVoucherLog.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Eleven cells per log row, 0 to 10.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per log row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops only the voucher log pass.
                                    break;
                                }

                                //Send data to online
                                await OnlinePayVoucherLog("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString());

                                // The status is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // The state call here is spelled with a lower-case p, unlike
                                    // the voucher call above, but it takes the same key cell and
                                    // flags.
                                    sync.SyncUpdateStatepayVoucherLog_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }
                        //payVoucherLog_TB does not have update function
                        SyncDataGridView.Columns.Clear();


                        /*Places area table*/
                        //Select Setting.SyncPlace = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetPlaces_TB(false, false);
                        // The first places query passes the flags false, false; its rows are sent
                        // through OnlinePlaces.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Four cells per place, 0 to 3.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this places pass.
                                    break;
                                }

                                //Send data to online
                                await OnlinePlaces("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString());

                                // 1.5 s per place before the check.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the places state call.
                                    sync.SyncUpdateStatePlaces_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second places query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncPlace = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetPlaces_TB(false, true);
                        // The second places query passes the flags false, true; its rows go out as
                        // "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same four cells.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass only.
                                    break;
                                }

                                //Send data to online
                                await OnlinePlaces("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString());

                                // The state is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first places pass.
                                    sync.SyncUpdateStatePlaces_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third places query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncPlace = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetPlaces_TB(true, true);
                        // The third places query passes the flags true, true; its rows are sent as
                        // "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Four cells, in the same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the places updates; the packing passes still run.
                                    break;
                                }

                                //Send data to online
                                await OnlinePlaces("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same places state call.
                                    sync.SyncUpdateStatePlaces_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the packing query, whose rows have 5 cells.
                        SyncDataGridView.Columns.Clear();

                        /*Products Packing table*/
                        //Select Setting.SyncProductsPacking = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetProductsPacking_TB(false, false);
                        // The first packing query passes the flags false, false; its rows are sent
                        // through OnlineProductsPacking.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Five cells per packing row, 0 to 4.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this packing pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineProductsPacking("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString());

                                // At least 1.5 s per packing row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the packing state call.
                                    sync.SyncUpdateStateProductsPacking_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second packing query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncProductsPacking = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetProductsPacking_TB(false, true);
                        // The second packing query passes the flags false, true; its rows go out
                        // as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same five cells.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass; the pause and the third query
                                    // follow.
                                    break;
                                }

                                //Send data to online
                                await OnlineProductsPacking("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString());

                                // The status is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first packing pass.
                                    sync.SyncUpdateStateProductsPacking_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third packing query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncProductsPacking = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetProductsPacking_TB(true, true);
                        // The third packing query passes the flags true, true; the only packing
                        // pass that sends "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Five cells, same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the packing updates; the raw material passes still run.
                                    break;
                                }

                                //Send data to online
                                await OnlineProductsPacking("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same packing state call.
                                    sync.SyncUpdateStateProductsPacking_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the packing columns before the raw material query, whose rows
                        // have 8 cells.
                        SyncDataGridView.Columns.Clear();

                        /*Products Raw Materials table*/
                        //Select Setting.SyncProductsPackingRow = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetProductsRawMaterials_TB(false, false);
                        // The first raw material query passes the flags false, false; its rows are
                        // sent through OnlineProductsRawMaterials.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Eight cells per row, 0 to 7.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this raw material pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineProductsRawMaterials("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString());

                                // At least 1.5 s per row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the raw material state call.
                                    sync.SyncUpdateStateProductsRawMaterials_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second raw material query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncProductsPackingRow = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetProductsRawMaterials_TB(false, true);
                        // The second raw material query passes the flags false, true; its rows go
                        // out as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same eight cells.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass only.
                                    break;
                                }

                                //Send data to online
                                await OnlineProductsRawMaterials("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString());

                                // The state is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first raw material pass.
                                    sync.SyncUpdateStateProductsRawMaterials_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third raw material query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncProductsPackingRow = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetProductsRawMaterials_TB(true, true);
                        // The third raw material query passes the flags true, true; its rows are
                        // sent as "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Eight cells, same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the raw material updates; the raw material detail
                                    // passes still run.
                                    break;
                                }

                                //Send data to online
                                await OnlineProductsRawMaterials("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same raw material state call.
                                    sync.SyncUpdateStateProductsRawMaterials_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the raw material columns before the detail query, whose rows have
                        // 5 cells.
                        SyncDataGridView.Columns.Clear();

                        /*Products Raw Materials Details table*/
                        //Select Setting.SyncProductsPackingRowDetails = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetProductsRawMaterialsDetails_TB(false, false);
                        // The first raw material detail query passes the flags false, false. It
                        // runs after all three raw material passes of the tick.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Five cells per detail row, 0 to 4.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this detail pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineProductsRawMaterialsDetails("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString());

                                // At least 1.5 s per detail row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the detail state call.
                                    sync.SyncUpdateStateProductsRawMaterialsDetails_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second detail query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncProductsPackingRowDetails = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetProductsRawMaterialsDetails_TB(false, true);
                        // The second detail query passes the flags false, true; its rows go out as
                        // "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same five cells.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass; the pause and the third query
                                    // follow.
                                    break;
                                }

                                //Send data to online
                                await OnlineProductsRawMaterialsDetails("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString());

                                // The status is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first detail pass.
                                    sync.SyncUpdateStateProductsRawMaterialsDetails_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third detail query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncProductsPackingRowDetails = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetProductsRawMaterialsDetails_TB(true, true);
                        // The third detail query passes the flags true, true; the only detail pass
                        // that sends "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Five cells, same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the detail updates; the receipt voucher passes still
                                    // run.
                                    break;
                                }

                                //Send data to online
                                await OnlineProductsRawMaterialsDetails("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same detail state call.
                                    sync.SyncUpdateStateProductsRawMaterialsDetails_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the receipt voucher query, whose rows have 14 cells.
                        SyncDataGridView.Columns.Clear();

                        /*receiptVoucher Table*/
                        //Select Setting.SyncReceiptVoucher = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetReceiptVoucher_TB(false, false);
                        // The first receipt voucher query passes the flags false, false; its rows
                        // are sent through OnlineReceiptVoucher.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Fourteen cells, 0 to 13, the same width as a pay voucher row.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this receipt pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineReceiptVoucher("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString());

                                // At least 1.5 s per receipt.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the receipt state call.
                                    sync.SyncUpdateStateReceiptVoucher_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second receipt query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncReceiptVoucher = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetReceiptVoucher_TB(false, true);
                        // The second receipt query passes the flags false, true; its rows go out
                        // as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same 14-cell layout.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass only.
                                    break;
                                }

                                //Send data to online
                                await OnlineReceiptVoucher("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString());

                                // The state is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first receipt pass.
                                    sync.SyncUpdateStateReceiptVoucher_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third receipt query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncReceiptVoucher = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetReceiptVoucher_TB(true, true);
                        // The third receipt query passes the flags true, true; its rows are sent
                        // as "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Fourteen cells, same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the receipt updates; the receipt log pass still runs.
                                    break;
                                }

                                //Send data to online
                                await OnlineReceiptVoucher("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same receipt state call.
                                    sync.SyncUpdateStateReceiptVoucher_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the receipt log query, whose rows have 11 cells.
                        SyncDataGridView.Columns.Clear();

                        /*receiptVoucherLog Table*/
                        //Select Setting.SyncReceiptVoucherLog = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetReceiptVoucherLog_TB(false, false);
                        // A single (false, false) query for the receipt log, whose rows are sent
                        // through OnlineReceiptVoucherLog.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Eleven cells per log row, 0 to 10.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per log row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops only the receipt log pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineReceiptVoucherLog("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString());

                                // The status is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked by cell 0, with the flags true, false.
                                    sync.SyncUpdateStateReceiptVoucherLog_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }
                        //receiptVoucherLog_TB does not have update function
                        SyncDataGridView.Columns.Clear();

                        /*Settings*/
                        //Select Setting.SyncSettings = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetSettings_TB(false, false);
                        // The first settings query passes the flags false, false. At 28 cells per
                        // row, settings are the second widest rows in this handler, after the sold
                        // bill camera rows.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Cells 0 to 27 are read; a result with 27 or fewer columns throws on
                            // the last index and ends the tick.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this settings pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineSettings("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[17].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[18].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[19].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[20].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[21].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[22].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[23].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[24].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[25].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[26].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[27].Value.ToString());
                                // At least 1.5 s per settings row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the settings state call.
                                    sync.SyncUpdateStateSettings_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the 28 settings columns before the second settings query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncSettings = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetSettings_TB(false, true);
                        // The second settings query passes the flags false, true; its rows go out
                        // as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same 28-cell layout.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass; the pause and the third query
                                    // follow.
                                    break;
                                }

                                //Send data to online
                                await OnlineSettings("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[17].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[18].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[19].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[20].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[21].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[22].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[23].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[24].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[25].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[26].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[27].Value.ToString());

                                // The state is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first settings pass.
                                    sync.SyncUpdateStateSettings_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third settings query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncSettings = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetSettings_TB(true, true);
                        // The third settings query passes the flags true, true; the only settings
                        // pass that sends "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Twenty-eight cells, same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the settings updates; the sold bill passes still run.
                                    break;
                                }

                                //Send data to online
                                await OnlineSettings("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[17].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[18].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[19].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[20].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[21].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[22].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[23].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[24].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[25].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[26].Value.ToString(),
                                  SyncDataGridView.Rows[i].Cells[27].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same settings state call.
                                    sync.SyncUpdateStateSettings_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the settings columns before the sold bill query, whose rows have
                        // 22 cells.
                        SyncDataGridView.Columns.Clear();

                        /*Sold Bill table*/
                        //Select Setting.SyncSoldBill = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetSoldBill_TB(false, false);
                        // The first sold bill query passes the flags false, false; its rows are
                        // sent through OnlineSoldBill.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Twenty-two cells per bill, 0 to 21.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per bill row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this sold bill pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineSoldBill("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[17].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[18].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[19].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[20].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[21].Value.ToString());

                                // At least 1.5 s per sold bill: 200 bills from a busy day add 300
                                // s.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the sold bill state call.
                                    sync.SyncUpdateStateSoldBill_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second sold bill query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncSoldBill = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetSoldBill_TB(false, true);
                        // The second sold bill query passes the flags false, true; its rows go out
                        // as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same 22-cell layout.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass only.
                                    break;
                                }

                                //Send data to online
                                await OnlineSoldBill("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[17].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[18].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[19].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[20].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[21].Value.ToString());

                                // The status is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first sold bill pass.
                                    sync.SyncUpdateStateSoldBill_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third sold bill query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncSoldBill = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetSoldBill_TB(true, true);
                        // The third sold bill query passes the flags true, true; its rows are sent
                        // as "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Twenty-two cells, same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the sold bill updates; the camera bill passes still
                                    // run.
                                    break;
                                }

                                //Send data to online
                                await OnlineSoldBill("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[17].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[18].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[19].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[20].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[21].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same sold bill state call.
                                    sync.SyncUpdateStateSoldBill_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the camera bill query, whose rows have 31 cells.
                        SyncDataGridView.Columns.Clear();

                        /*Sold Bill Camera*/
                        //Select Setting.SyncSoldBill = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetSoldBillCamera_TB(false, false);
                        // The first camera bill query passes the flags false, false. At 31 cells
                        // these are the widest rows any pass in this handler sends.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Cells 0 to 30 are read per row, in the order OnlineSoldBillCamera
                            // takes them.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this camera bill pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineSoldBillCamera("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[17].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[18].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[19].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[20].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[21].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[22].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[23].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[24].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[25].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[26].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[27].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[28].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[29].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[30].Value.ToString());

                                // At least 1.5 s per camera bill.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the camera bill state call.
                                    sync.SyncUpdateStateSoldBillCamera_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears the 31 columns before the second camera bill query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncSoldBill = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetSoldBillCamera_TB(false, true);
                        // The second camera bill query passes the flags false, true; its rows go
                        // out as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same 31-cell layout.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass; the pause and the third query
                                    // follow.
                                    break;
                                }

                                //Send data to online
                                await OnlineSoldBillCamera("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[17].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[18].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[19].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[20].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[21].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[22].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[23].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[24].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[25].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[26].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[27].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[28].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[29].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[30].Value.ToString());

                                // The state is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first camera bill pass.
                                    sync.SyncUpdateStateSoldBillCamera_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third camera bill query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncSoldBill = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetSoldBillCamera_TB(true, true);
                        // The third camera bill query passes the flags true, true; the only camera
                        // bill pass that sends "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Thirty-one cells, same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the camera bill updates; the camera detail pass still
                                    // runs.
                                    break;
                                }

                                //Send data to online
                                await OnlineSoldBillCamera("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[17].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[18].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[19].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[20].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[21].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[22].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[23].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[24].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[25].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[26].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[27].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[28].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[29].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[30].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same camera bill state call.
                                    sync.SyncUpdateStateSoldBillCamera_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the camera detail query, whose rows have 7 cells.
                        SyncDataGridView.Columns.Clear();

                        /*Sold Bill Camera Details */
                        //Select Setting.SyncSoldBill = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetSoldBillCameraDetails_TB(false, false);
                        // Only a (false, false) query runs for camera bill details, so these rows
                        // are never sent with "update" here.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Seven cells per row, 0 to 6.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this detail pass; the detail products pass follows.
                                    break;
                                }

                                //Send data to online
                                await OnlineSoldBillCameraDetails("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString());

                                // At least 1.5 s per row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the camera detail state call.
                                    sync.SyncUpdateStateSoldBillCameraDetails_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the detail products query, which also reads 7 cells.
                        SyncDataGridView.Columns.Clear();

                        /*Sold Bill Camera Details & Products */
                        //Select Setting.SyncSoldBill = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetSoldBillCameraDetailsProducts_TB(false, false);
                        // A single (false, false) query, run after the camera bill details of the
                        // same tick.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Seven cells per row, 0 to 6, the same width as the detail rows
                            // before it.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops only this pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineSoldBillCameraDetailsProducts("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString());

                                // The status is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for this table's state call.
                                    sync.SyncUpdateStateSoldBillCameraDetailsProducts_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the camera log query, whose rows have 12 cells.
                        SyncDataGridView.Columns.Clear();

                        /*Sold Bill Camera Log*/
                        //Select Setting.SyncSoldBillLog = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetSoldBillCameraLog_TB(false, false);
                        // A single (false, false) query for the camera bill log, whose rows are
                        // sent through OnlineSoldBillCameraLog.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Twelve cells per log row, 0 to 11.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops only the camera log pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineSoldBillCameraLog("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString());

                                // At least 1.5 s per log row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked by cell 0, with the flags true, false.
                                    sync.SyncUpdateStateSoldBillCameraLog_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the sold bill details query, whose rows have 8 cells.
                        SyncDataGridView.Columns.Clear();

                        /*Sold Bill Details*/
                        //Select Setting.SyncSoldBillDetails = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetSoldBillDetails_TB(false, false);
                        // A single (false, false) query for sold bill details. It runs after the
                        // sold bill passes and all the camera passes of the tick.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Eight cells per detail row, 0 to 7.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops only this detail pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineSoldBillDetails("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString());

                                // 1.5 s per detail line: a bill of 5 lines adds 7.5 s.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the sold bill details state call.
                                    sync.SyncUpdateStateSoldBillDetails_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the sold bill log query, whose rows have 18 cells.
                        SyncDataGridView.Columns.Clear();

                        /*Sold Bill Log*/
                        //Select Setting.SyncSoldBillLog = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetSoldBillLog_TB(false, false);
                        // A single (false, false) query for the sold bill log.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Eighteen cells per log row, 0 to 17.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops only the sold bill log pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineSoldBillLog("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[17].Value.ToString());

                                // The status is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked by cell 0, with the flags true, false.
                                    sync.SyncUpdateStateSoldBillLog_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the user login query, whose rows have 9 cells.
                        SyncDataGridView.Columns.Clear();

                        /*userLoginData Table*/
                        //Select Setting.SyncUserLoginData = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetUserLoginData_TB(false, false);
                        // The first user login query passes the flags false, false; its rows are
                        // sent through OnlineUserLoginData.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Nine cells per row, 0 to 8.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this login pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineUserLoginData("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString());

                                // At least 1.5 s per login row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the login state call.
                                    sync.SyncUpdateStateUserLoginData_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second login query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncUserLoginData = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetUserLoginData_TB(false, true);
                        // The second login query passes the flags false, true; its rows go out as
                        // "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same nine cells.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass only.
                                    break;
                                }

                                //Send data to online
                                await OnlineUserLoginData("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString());

                                // The state is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first login pass.
                                    sync.SyncUpdateStateUserLoginData_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third login query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncUserLogData = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetUserLoginData_TB(true, true);
                        // The third login query passes the flags true, true; its rows are sent as
                        // "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Nine cells, same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the login updates; the payroll passes still run.
                                    break;
                                }

                                //Send data to online
                                await OnlineUserLoginData("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same login state call.
                                    sync.SyncUpdateStateUserLoginData_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the payroll query, whose rows have 18 cells.
                        SyncDataGridView.Columns.Clear();

                        /*userPayRoll Table*/
                        //Select Setting.SyncUserPayRoll = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetUserPayRoll_TB(false, false);
                        // The first payroll query passes the flags false, false; its rows are sent
                        // through OnlineUserPayRoll.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Eighteen cells per row, 0 to 17.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this payroll pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineUserPayRoll("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[17].Value.ToString());

                                // At least 1.5 s per payroll row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the payroll state call.
                                    sync.SyncUpdateStateUserPayRoll_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second payroll query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncUserPayRoll = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetUserPayRoll_TB(false, true);
                        // The second payroll query passes the flags false, true; its rows go out
                        // as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same 18-cell layout.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass; the pause and the third query
                                    // follow.
                                    break;
                                }

                                //Send data to online
                                await OnlineUserPayRoll("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[17].Value.ToString());

                                // The status is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first payroll pass.
                                    sync.SyncUpdateStateUserPayRoll_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third payroll query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncUserPayRoll = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetUserPayRoll_TB(true, true);
                        // The third payroll query passes the flags true, true; the only payroll
                        // pass that sends "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Eighteen cells, same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the payroll updates; the payroll activity passes still
                                    // run.
                                    break;
                                }

                                //Send data to online
                                await OnlineUserPayRoll("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[13].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[14].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[15].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[16].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[17].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same payroll state call.
                                    sync.SyncUpdateStateUserPayRoll_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the payroll activity query, whose rows have 13 cells.
                        SyncDataGridView.Columns.Clear();

                        /*userPayRollActivities Table*/
                        //Select Setting.SyncUserPayRollActivities = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetUserPayRollActivities_TB(false, false);
                        // The first payroll activity query passes the flags false, false; its rows
                        // are sent through OnlineUserPayRollActivities.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Thirteen cells per row, 0 to 12.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this activity pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineUserPayRollActivities("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString());

                                // At least 1.5 s per activity row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the activity state call.
                                    sync.SyncUpdateStateUserPayRollActivities_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second activity query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncUserPayRollActivities = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetUserPayRollActivities_TB(false, true);
                        // The second activity query passes the flags false, true; its rows go out
                        // as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same 13 cells.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass only.
                                    break;
                                }

                                //Send data to online
                                await OnlineUserPayRollActivities("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString());

                                // The state is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first activity pass.
                                    sync.SyncUpdateStateUserPayRollActivities_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third activity query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncUserPayRollActivities = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetUserPayRollActivities_TB(true, true);
                        // The third activity query passes the flags true, true; its rows are sent
                        // as "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Thirteen cells, same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the activity updates; the delivery passes still run.
                                    break;
                                }

                                //Send data to online
                                await OnlineUserPayRollActivities("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same activity state call.
                                    sync.SyncUpdateStateUserPayRollActivities_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the delivery query, whose rows have 4 cells.
                        SyncDataGridView.Columns.Clear();

                        /*deliveryMen Table*/
                        //Select Setting.SyncDelivaryMan = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetDelivaryMan_TB(false, false);
                        // The first delivery query passes the flags false, false; its rows are
                        // sent through OnlineDelivaryMan.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Four cells per row, 0 to 3.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this delivery pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineDelivaryMan("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString());

                                // At least 1.5 s per row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the delivery state call.
                                    sync.SyncUpdateStateDelivaryMan_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second delivery query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncDelivaryMan = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetDelivaryMan_TB(false, true);
                        // The second delivery query passes the flags false, true; its rows go out
                        // as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same four cells.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass; the pause and the third query
                                    // follow.
                                    break;
                                }

                                //Send data to online
                                await OnlineDelivaryMan("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString());

                                // The status is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first delivery pass.
                                    sync.SyncUpdateStateDelivaryMan_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third delivery query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncDelivaryMan = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetDelivaryMan_TB(true, true);
                        // The third delivery query passes the flags true, true; the only delivery
                        // pass that sends "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Four cells, same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the delivery updates; the notes passes still run.
                                    break;
                                }

                                //Send data to online
                                await OnlineDelivaryMan("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same delivery state call.
                                    sync.SyncUpdateStateDelivaryMan_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the notes query, whose rows have only 2 cells.
                        SyncDataGridView.Columns.Clear();

                        /*productsNotes table*/
                        //Select Setting.SyncProductsNotes = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetProductsNotes_TB(false, false);
                        // The first notes query passes the flags false, false. With 2 cells per
                        // row these are the narrowest rows any pass sends.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Only cells 0 and 1 are read, so any further columns in the result
                            // are never sent.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this notes pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineProductsNotes("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString());

                                // A two-cell row still waits the full 1.5 s: 10 notes add 15 s.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the notes state call.
                                    sync.SyncUpdateStateProductsNotes_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second notes query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncProductsNotes = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetProductsNotes_TB(false, true);
                        // The second notes query passes the flags false, true; its rows go out as
                        // "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same two cells.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass only.
                                    break;
                                }

                                //Send data to online
                                await OnlineProductsNotes("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString());

                                // The state is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first notes pass.
                                    sync.SyncUpdateStateProductsNotes_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third notes query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncProductsNotes = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetProductsNotes_TB(true, true);
                        // The third notes query passes the flags true, true; its rows are sent as
                        // "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Two cells, same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the notes updates; the table passes still run.
                                    break;
                                }

                                //Send data to online
                                await OnlineProductsNotes("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same notes state call.
                                    sync.SyncUpdateStateProductsNotes_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the tables query, whose rows have 4 cells.
                        SyncDataGridView.Columns.Clear();

                        /*Tables and halls table*/
                        //Select Setting.SyncTables = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetTables_TB(false, false);
                        // The first tables query passes the flags false, false; its rows are sent
                        // through OnlineTables.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Four cells per row, 0 to 3.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineTables("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString());

                                // At least 1.5 s per row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the tables state call.
                                    sync.SyncUpdateStateTables_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second tables query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncTables = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetTables_TB(false, true);
                        // The second tables query passes the flags false, true; its rows go out as
                        // "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same four cells.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass; the pause and the third query
                                    // follow.
                                    break;
                                }

                                //Send data to online
                                await OnlineTables("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString());

                                // The status is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first tables pass.
                                    sync.SyncUpdateStateTables_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third tables query.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncTables = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetTables_TB(true, true);
                        // The third tables query passes the flags true, true; the only tables pass
                        // that sends "update".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Four cells, same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the tables updates; the question passes still run.
                                    break;
                                }

                                //Send data to online
                                await OnlineTables("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same tables state call.
                                    sync.SyncUpdateStateTables_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the opinion question query, whose rows have 13 cells.
                        SyncDataGridView.Columns.Clear();

                        /*opinionQuestions table*/
                        //Select Setting.SyncOptionQuestions = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetOpinionQuestions_TB(false, false);
                        // The first question query passes the flags false, false; its rows are
                        // sent through OnlineOpinionQuestions.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Thirteen cells per row, 0 to 12.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops this question pass.
                                    break;
                                }

                                //Send data to online
                                await OnlineOpinionQuestions("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString());

                                // At least 1.5 s per question.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for the question state call.
                                    sync.SyncUpdateStateOpinionQuestions_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the second question query.
                        SyncDataGridView.Columns.Clear();
                        //Select Setting.SyncOptionQuestions = 2 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetOpinionQuestions_TB(false, true);
                        // The second question query passes the flags false, true; its rows go out
                        // as "insert".
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Same 13 cells.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset before the probe.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Skips the rest of this pass only.
                                    break;
                                }

                                //Send data to online
                                await OnlineOpinionQuestions("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString());

                                // The state is read after this pause.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Uses the same call and flags as the first question pass.
                                    sync.SyncUpdateStateOpinionQuestions_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the pause for the third question query; this is the last
                        // such pause of the tick.
                        SyncDataGridView.Columns.Clear();

                        await Task.Delay(1500);
                        //Select Setting.SyncOptionQuestions = 3 this mean sync only for update and rowState = update
                        SyncDataGridView.DataSource = sync.SyncGetOpinionQuestions_TB(true, true);
                        // The third question query passes the flags true, true; its rows are sent
                        // as "update". It is the last three-pass table of the tick.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Thirteen cells, same order.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Ends the question updates; the delivery details pass and the
                                    // answer download still run.
                                    break;
                                }

                                //Send data to online
                                await OnlineOpinionQuestions("update", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[6].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[7].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[8].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[9].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[10].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[11].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[12].Value.ToString());

                                // 1.5 s per update row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Marked through the same question state call.
                                    sync.SyncUpdateStateOpinionQuestions_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed update row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // Clears before the delivery details query, whose rows have 6 cells.
                        SyncDataGridView.Columns.Clear();

                        /*Sold Bill Delivary Details */
                        //Select Setting.SyncSoldBillDelivaryDetails = 1 this mean sync only for insert and rowState = insert
                        SyncDataGridView.DataSource = sync.SyncGetSoldBillDelivaryDetails_TB(false, false);
                        // A single (false, false) query for sold bill delivery details, the last
                        // upload pass of the tick.
                        if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                        {
                            // Six cells per row, 0 to 5.
                            for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                            {
                                // Reset per row.
                                onlineQueryStatus = "no";
                                pictureBox3.Visible = true;
                                //Test connection state
                                if (IsInternetAvailable() == false)
                                {
                                    // Stops only this pass; the answer download below still probes
                                    // on its own.
                                    break;
                                }

                                //Send data to online
                                await OnlineSoldBillDelivaryDetails("insert", SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[3].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[4].Value.ToString(),
                                    SyncDataGridView.Rows[i].Cells[5].Value.ToString());

                                // At least 1.5 s per delivery detail row.
                                await Task.Delay(1500);

                                if (onlineQueryStatus == "yes")
                                {
                                    // Cell 0 is the key for this table's state call.
                                    sync.SyncUpdateStateSoldBillDelivaryDetails_TB(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), true, false);
                                }

                                // Hidden after each completed row.
                                pictureBox3.Visible = false;
                            }
                        }

                        // After this clear the grid is not rebound in this method. The download
                        // below therefore reads whatever SyncDataGridView holds once its wait
                        // ends.
                        SyncDataGridView.Columns.Clear();

                        /*opinionAnswers table*/
                        //Download the answers not synced yet from online

                        if (IsInternetAvailable() == true)
                        {
                            // Runs only if the probe succeeds at this moment, whatever happened in
                            // the passes above. The query is a fixed string handed to
                            // OnlineOpinionAnswers, and nothing in this method binds its result to
                            // the grid.
                            await OnlineOpinionAnswers("SELECT * FROM opinionAnswers_TB WHERE synced = 0");
                            // A fixed 10 s wait follows the request, whether or not anything comes
                            // back sooner. Rows read below are those present in the grid when the
                            // wait ends.
                            await Task.Delay(10000);

                            // The loop reads four cells per answer, so the grid must then hold at
                            // least 4 columns, or Cells[3] throws and the tick ends in the catch.
                            if ((SyncDataGridView.Rows.Count > 0) && internetStatus == "yes")
                            {
                                // With 3 answers in the grid, i runs 0, 1, 2, and each answer
                                // costs at least 3 s in pauses.
                                for (int i = 0; i <= SyncDataGridView.Rows.Count - 1; i++)
                                {
                                    // Unlike the upload passes, this loop neither probes the
                                    // connection per row nor resets onlineQueryStatus; rows are
                                    // taken as they stand.
                                    pictureBox3.Visible = true;

                                    // Hands the answer's four cells to sync synchronously on the
                                    // UI thread. No result is checked, and if the call throws, the
                                    // outer catch ends the tick before this answer's mark is sent.
                                    sync.SyncDownloadOpinionAnswers(SyncDataGridView.Rows[i].Cells[0].Value.ToString(),
                                        SyncDataGridView.Rows[i].Cells[1].Value.ToString(),
                                        SyncDataGridView.Rows[i].Cells[2].Value.ToString(),
                                        SyncDataGridView.Rows[i].Cells[3].Value.ToString());

                                    // Separates the local write from the online mark by 1.5 s.
                                    await Task.Delay(1500);

                                    // Holds the parsed cell 0; its value is used only when the
                                    // parse succeeds.
                                    long onlineId;
                                    // Cell 0 must parse as a 64-bit integer for the mark to go
                                    // out. "42" builds ... WHERE online_id = 42, while "abc" or an
                                    // empty cell skips the UPDATE for that answer.
                                    if (long.TryParse(SyncDataGridView.Rows[i].Cells[0].Value.ToString(), out onlineId))
                                    {
                                        // The statement is built from the parsed number, not from
                                        // the cell text, so what is appended is the long formatted
                                        // back to digits with an optional minus sign.
                                        await OnlineOpinionAnswers("UPDATE opinionAnswers_TB SET synced = 1 WHERE online_id = " + onlineId);
                                    }
                                    // A second 1.5 s per answer, so 10 answers take at least 30 s
                                    // on top of the 10 s wait.
                                    await Task.Delay(1500);

                                    // Hidden after each answer.
                                    pictureBox3.Visible = false;
                                }
                            }
                        }

                        // The last clear of the tick, run even when the probe above failed and
                        // nothing was downloaded.
                        SyncDataGridView.Columns.Clear();
                    }
                    }
                    catch (Exception ex)
                    {
                        // The row in progress is given up, so closing no longer waits for it.
                        pictureBox3.Visible = false;
                        // log.txt is a relative path, so the file lands in the process's current
                        // working directory, and File.AppendAllText creates it on first use. Only
                        // the message is logged, with no stack trace, and the time is written by
                        // DateTime.Now in the current culture's format.
                        File.AppendAllText("log.txt", $"General Error: {ex.Message} --- {DateTime.Now}\n");
                        // The same line goes to ErrorStatus_TXT, followed by both the \n and
                        // Environment.NewLine, so each failed tick adds one entry plus an empty
                        // line.
                        ErrorStatus_TXT.AppendText($"General Error: {ex.Message} --- {DateTime.Now}\n" + Environment.NewLine);
                    }

                    //Success STATE
                    pictureBox1.Visible = false;
                    // The SyncService setting is read again at the start of every tick. If it has
                    // been changed to anything other than the exact string "yes", later ticks skip
                    // the whole body even with this flag cleared.
                    syncTickRunning = false;
                }
            }
        }
    }
}
