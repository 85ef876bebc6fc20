using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Framework.Portable.CP.SQLiteDB;
using Framework.Portable.CP.Models;

using SQLite;

using BRIVETO.CP.Auftrag.ViewModels;

using Xamarin.Forms;
using BRIVETO.CP.Auftrag.Util;
using Framework.Portable.CP.Shared;

namespace BRIVETO.CP.Auftrag.DataBase
{
    /// <summary>
    /// Local data db. 
    /// </summary>
    public class LocalDataDb : SqLiteDbBase
    {
        public LocalDataDb()
        {
            try
            {
                // A table lacking any of these columns predates the current schema; the three
                // tables are dropped and recreated, so their stored rows are lost.
                if (!ColumnExists("DbUpdatedModel", "DatabaseDescription") || !ColumnExists("UserModel", "AuthLoginResponseToken") || !ColumnExists("OrderModel", "LabelLocationId"))
                {
                    DropAndCreateTable<DbUpdatedModel>();
                    DropAndCreateTable<UserModel>();
                    DropAndCreateTable<OrderModel>();
                }

                // Creation runs after the drop step, so every table exists before the
                // compatibility probe writes to OrderModel.
                CreateTableIfNotExists<OrderModel>();
                CreateTableIfNotExists<OrderPos>();
                CreateTableIfNotExists<UserModel>();
                CreateTableIfNotExists<DbUpdatedModel>();

                // Must come last: it writes a row into OrderModel and relies on the table
                // existing.
                CheckCompatibility();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Must override this InitializeConnection and should set the SqlConnection
        /// </summary>
        protected override void InitializeConnection()
        
        {
            try
            {
                DataBasePath = Path.Combine(GlobalParameter.GetAppPath(), "orderDB.sqlite");
                // The second argument makes SQLite-net store DateTime values as ticks.
                SqlConnection = new SQLiteConnection(DataBasePath, true);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Checks for compatibility and executes destructive changes if needed 
        /// </summary>
        protected void CheckCompatibility()
        {
            try
            {
                // Writes and deletes a blank order as a probe. If the insert fails because columns
                // are missing, the OrderModel table is rebuilt empty.
                var testOrder = new OrderModel();
                //try to write the oder model, which is enhanced with new columns and therefore not compatible with the databasetable
                this.SaveModel(testOrder.ID, testOrder);
                this.SqlConnection.Delete<OrderModel>(testOrder.ID);
            }
            catch (Exception)
            {
                // Any failure in the probe, not only a schema mismatch, wipes all stored orders.
                DropAndCreateTable<OrderModel>();
            }
        }

        /// <summary>
        /// Creates the table if not exists.
        /// </summary>
        public void CreateTableIfNotExists<T>()
        {
            try
            {
                if (!TableExists<T>())
                {
                    SqlConnection.CreateTable<T>();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Checks if any given column exists in the given table.
        /// </summary>
        /// <returns><c>true</c>, if column existed, <c>false</c> otherwise.</returns>
        /// <param name="tablename">Tablename.</param>
        /// <param name="columnname">Columnname.</param>
        private bool ColumnExists(String tablename, String columnname)
        {
            // The match ignores case, as SQLite does for column names.
            return this.SqlConnection.GetTableInfo(tablename).Any(x => x.Name.Equals(columnname, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Checks wether a table exists or not
        /// </summary>
        /// <example><code>
        /// if(!dataBase.TableExists&lt;T>()){
        ///     dataBase.CreateTable&lt;T>();
        /// }
        /// </code></example>
        public bool TableExists<T>()
        {
 
            try
            {
                var tableName = typeof(T).Name;
                // The table name comes from the type name, not from any table attribute, so a
                // model mapped to another name would report false.
                var command = new SQLiteCommand(SqlConnection)
                {
                    CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name='" + tableName + "'"
                };
               
                // ExecuteScalar yields null when no row matches, meaning the table is absent.
                return command.ExecuteScalar<string>() != null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Executes a DROP TABLE command which deletes all data in the table, after that it creates the 
        /// empty table as specified in the model. Be carefully with this command.
        /// </summary>
        public void DropAndCreateTable<T>()
        {
            try
            {
                // The drop comes first, so every row of the table is lost even if the create then
                // fails.
                this.SqlConnection.DropTable<T>();
                this.SqlConnection.CreateTable<T>();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Will insert or update a table element depending on its state.
        /// </summary>
        /// <param name="primaryKey">Primary key.</param>
        /// <param name="model">Model.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public void SaveModel<T>(object primaryKey, T model) where T : new()
        {
            // During a test run, user records are never written, and LoadModel returns a blank
            // instance for them.
            if (typeof(T) == typeof(UserModel) && GlobalParameter.IsTestRun)
                return;

            try
            {
                // Decides between insert and update by a lookup. A null key or a missing row leads
                // to an insert, which fails if the key already exists in a race.
                var modelFoundInDB = this.LoadModel<T>(primaryKey);
                if (modelFoundInDB == null)
                {
                    SqlConnection.Insert(model);
                }
                else
                {
                    SqlConnection.Update(model);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes a specified model from the database
        /// </summary>
        /// <param name="model"></param>
        /// <typeparam name="T"></typeparam>
        public void DeleteModel<T>(T model) where T : new()
        {
            // In a test run nothing at all is deleted, not only user records.
            if (GlobalParameter.IsTestRun)
                return;

            if (typeof(T) == typeof(UserModel))
                throw new Exception("UserModel should not be deleted");
            try
            {
                SqlConnection.Delete(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads a certain model by its primary key.
        /// </summary>
        /// <returns>The model.</returns>
        /// <param name="primaryKey">Primary key.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public T LoadModel<T>(object primaryKey) where T : new()
        {
            if (typeof(T) == typeof(UserModel) && GlobalParameter.IsTestRun)
                return new T();

            try
            {
                // Find returns null rather than throwing when no row has this key.
                return SqlConnection.Find<T>(primaryKey);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the order models with their positions, optionally filtered by completion state.
        /// </summary>
        /// <returns>The order models.</returns>
        public List<OrderModel> GetOrderModels(bool? finishedOrders)
        {
            try
            {
                string sqlCmd = "SELECT * FROM OrderModel";
                // Null loads every order; true or false restricts to completed or open ones.
                if (finishedOrders != null)
                {
                    sqlCmd += " WHERE IsOrderComplete = ";
                    if (finishedOrders == true)
                        sqlCmd += "1";
                    else
                        sqlCmd += "0";
                }
                var sqlOrderList = new SQLiteCommand(SqlConnection)
                {
                    CommandText = sqlCmd
                };
                List<OrderModel> theOrderList = sqlOrderList.ExecuteQuery<OrderModel>();
                foreach (OrderModel order in theOrderList)
                {
                    // Runs one query per order to fill its lines, so the cost grows with the
                    // number of orders.
                    var sqlOrderPosList = new SQLiteCommand(SqlConnection)
                    {
                        CommandText = "SELECT * FROM OrderPos WHERE OrderID = '" + order.ID.ToString() + "'"
                    };
                                  
                    List<OrderPos> theOrderPosList = sqlOrderPosList.ExecuteQuery<OrderPos>();

                    // Orders with no lines keep whatever OrderPositions their constructor set up.
                    if (theOrderPosList != null)
                        order.OrderPositions = new System.Collections.ObjectModel.ObservableCollection<OrderPos>(theOrderPosList);
                }

                return theOrderList;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Fills OpenOrdersCount from the first pass (IsOrderComplete = 0) and CompletedOrdersCount
        /// from the second (= 1).
        /// </summary>
        public StartViewModel GetOrderCount()
        {
            try
            {
                var result = new StartViewModel();

                string sqlCmd = "SELECT COUNT(*) FROM OrderModel WHERE IsOrderComplete = 0";

                for (int i = 0; i < 2; i++)
                {
                    if (i == 1)
                        sqlCmd = "SELECT COUNT(*) FROM OrderModel WHERE IsOrderComplete = 1";

                    var cmd = new SQLiteCommand(SqlConnection);
                    cmd.CommandText = sqlCmd;

                    if (i == 0)
                        result.OpenOrdersCount = cmd.ExecuteScalar<int>();
                    else
                        result.CompletedOrdersCount = cmd.ExecuteScalar<int>();
                }

                return result;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        
        }

        /// <summary>
        /// Gets the order model by identifier.
        /// </summary>
        /// <returns>The order model by identifier.</returns>
        /// <param name="orderId">Order identifier.</param>
        public OrderModel GetOrderModelById(string orderId)
        {
            try
            {
                // An unknown id gives null; a malformed id or a database error is thrown on.
                var order = this.LoadModel<OrderModel>(new Guid(orderId));
                if (order == null)
                    return null;

                var sqlOrderPosList = new SQLiteCommand(SqlConnection)
                {
                    CommandText = "SELECT * FROM OrderPos WHERE OrderID = '" + order.ID.ToString() + "' ORDER BY Pos"
                };

                List<OrderPos> theOrderPosList = sqlOrderPosList.ExecuteQuery<OrderPos>();

                if (theOrderPosList != null)
                    order.OrderPositions = new System.Collections.ObjectModel.ObservableCollection<OrderPos>(theOrderPosList);

                return order;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts the or update order.
        /// </summary>
        /// <param name="order">Order.</param>
        public void InsertOrUpdateOrder(OrderModel order)
        {
            try
            {
                // The header and all its lines are saved in one transaction; any failure rolls
                // back the whole order.
                this.SqlConnection.BeginTransaction();
                this.SaveModel(order.ID, order);

                // Lines are only inserted or updated. Lines removed from the collection stay in
                // the database.
                foreach (OrderPos orderPos in order.OrderPositions)
                {
                    this.SaveModel(orderPos.ID, orderPos);
                }

                this.SqlConnection.Commit();
            }
            catch (Exception ex)
            {
                this.SqlConnection.Rollback();
                throw ex;
            }
        }

        public void DeleteOrder(string orderId)
        {
            try
            {
                this.SqlConnection.BeginTransaction();
                // An unknown id gives null here, the loop throws, and the catch below rolls back
                // and throws on, so the caller learns that nothing was deleted.
                OrderModel order = GetOrderModelById(orderId);
                foreach (OrderPos orderPos in order.OrderPositions)
                {
                    this.SqlConnection.Delete<OrderPos>(orderPos.ID);
                }
                this.SqlConnection.Delete<OrderModel>(order.ID);
                this.SqlConnection.Commit();

            }
            catch (Exception ex)
            {
                this.SqlConnection.Rollback();
                throw ex;
            }
        }

        /// <summary>
        /// Deletes all orders.
        /// </summary>
        /// <param name="finishedOrders">If set, only completed (<c>true</c>) or uncompleted (<c>false</c>) orders get deleted</param>
        public void DeleteOrders(bool? finishedOrders = null)
        {
            try
            {
                //Deletes the positions of the Orders first
                string sqlCmd = "DELETE FROM OrderPos";
                if (finishedOrders != null)
                {
                    sqlCmd += " WHERE OrderID in (SELECT ID FROM OrderModel WHERE IsOrderComplete =  ";
                    if (finishedOrders == true)
                        sqlCmd += "1)";
                    else
                        sqlCmd += "0)";
                }
                    

                var sqlDeleteOrderPos = new SQLiteCommand(SqlConnection);
                sqlDeleteOrderPos.CommandText = sqlCmd;
                sqlDeleteOrderPos.ExecuteNonQuery();

                //we delete the ordermodels
                var sqlDeleteOrderModel = new SQLiteCommand(SqlConnection);
                sqlCmd = "DELETE FROM OrderModel";
                if (finishedOrders != null)
                {
                    sqlCmd += " WHERE IsOrderComplete = ";
                    if (finishedOrders == true)
                        sqlCmd += "1";
                    else
                        sqlCmd += "0";
                }
                sqlDeleteOrderModel.CommandText = sqlCmd;
                sqlDeleteOrderModel.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads a DbUpdatedModel from the SQLLite Databse
        /// </summary>
        public DateTime? GetDbLastUpdated()
        {
            string sqlCmd = "SELECT * FROM DbUpdatedModel";

            // Reads only the first row; SetDbLastUpdated keys every row on the model's ID.
            var dbLastUpdatedModel = this.SqlConnection.FindWithQuery<DbUpdatedModel>(sqlCmd);

            if (dbLastUpdatedModel == null)
                return null;

            return dbLastUpdatedModel.DataBaseLastUpdated;
        }

        /// <summary>
        /// Sets the DbUpdatedModel-instance in the SQLite database.
        /// </summary>
        /// <param name="lastUpdatedDate"></param>
        public void SetDbLastUpdated(DateTime lastUpdatedDate)
        {
            var dbLastUpdatedModel = new DbUpdatedModel();
            dbLastUpdatedModel.DataBaseLastUpdated = lastUpdatedDate;
            dbLastUpdatedModel.DatabaseDescription = GlobalParameter.DatabaseDescription;
            // Inserts the row or overwrites the one with the same ID, so normally a single row
            // holds the timestamp and description.
            this.SaveModel(dbLastUpdatedModel.ID, dbLastUpdatedModel);
        }

        /// <summary>
        /// Loads the DatabaseDescription from SQLite database-table
        /// </summary>
        /// <returns>String describing the database</returns>
        public string GetDbLastDescription()
        {
            string sqlCmd = "SELECT * FROM DbUpdatedModel";

            var dbLastUpdatedModel = this.SqlConnection.FindWithQuery<DbUpdatedModel>(sqlCmd);

            if (dbLastUpdatedModel == null)
                return null;

            return dbLastUpdatedModel.DatabaseDescription;
        }
    }
}
