/*
 * Requests a user's client list and price fraction data through the communication object, then
 * raises events when the data set reports that client data has arrived. StartGettingPortfolio
 * clears a ready flag and sends both requests. The data set's OnAllClientLastData callback sets
 * the flag, raises OnProgress, and then raises OnPortfolioLoaded once ready. Readiness depends
 * only on the client flag, so the price fraction reply is never waited for.
 */
using System;
using System.Windows.Forms;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;

namespace TALRANIA.Net
{
    public class PortfolioLoader
    {
        public event EventHandler<EventArgs> OnPortfolioLoaded;
        public event EventHandler<EventArgs> OnProgress;

        private string user;
        private RTCommunication comm;
        private S21DSet dataSet;

        public PortfolioLoader(string userId, RTCommunication allComm, S21DSet dataTerminal)
        {
            user = userId;
            comm = allComm;
            dataSet = dataTerminal;
            // The handler is attached once here and never detached, so every later
            // OnAllClientLastData from this data set reaches this loader.
            dataSet.OnAllClientLastData += dataSet_OnAllClientLastData;
        }

        private StateWaitLoginData _waitlogindata = new StateWaitLoginData();

        public void StartGettingPortfolio()
        {
            // Clearing the flag first lets QueryPortfolioComponents send the requests again on a
            // repeated start.
            _waitlogindata.HasAllClient = false;
            QueryPortfolioComponents();

        }

        public void QueryPortfolioComponents()
        {
            // After client data has arrived, further calls send nothing until
            // StartGettingPortfolio clears the flag.
            if (!_waitlogindata.HasAllClient)
            {
                comm.RequestAllClient(user);

                comm.RequestPriceFraksiData();
            }
        }

        void dataSet_OnAllClientLastData(object sender, EventArgs e)
        {
            _waitlogindata.HasAllClient = true;
            checkIfReady();
        }
        public bool IsHasAllData { get { return _waitlogindata.IsHasAllData; } }
        public int Progress { get { return _waitlogindata.Count; } }

        private void checkIfReady()
        {
            // Both events pass null as the event args, so handlers must not read e.
            if (OnProgress != null) OnProgress(this, null);

            if (_waitlogindata.IsHasAllData && OnPortfolioLoaded != null)
                OnPortfolioLoaded(this, null);

        }



        private class StateWaitLoginData
        {
            public bool HasAllClient;

            public bool IsHasAllData
            {
                get
                {

                    return HasAllClient;
                }

            }

            public int Count
            {

                get
                {
                    // Counts rows in Program.DSetTALRANIA, not in the data set given to the
                    // constructor.
                    return Program.DSetTALRANIA.Client.Rows.Count;
                }
            }
        }

    }





}
