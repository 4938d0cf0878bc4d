/*
 * Maps the InsuranceOrganizations table for reading and updating. Reads open their own
 * SelectTransaction and fetch it at once, while Save, UpdateAll, Delete and Update all go through
 * Transactions.Current.
 */
using SSM.DatabaseManager;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElvoNex.Pharmacy.Service.Models
{
    /// <summary>
    /// An insurance organization of the sync server. LastUpdateApplied is the server's LastUpdate
    /// whose prices were last loaded, null until then.
    /// </summary>
    [EditTransaction("InsuranceOrganizations", EditAction = EditAction.Update)]
    [SelectTransaction("InsuranceOrganizations")]
    public class InsuranceOrganizations
    {
        [PrimaryKey]
        [EditAction(EditAction.Update)]
        public int Id { get; set; }

        [EditAction(EditAction.Update)]
        public string Name { get; set; }

        [EditAction(EditAction.Update)]
        public DateTime LastUpdate { get; set; }

        [EditAction(EditAction.Update)]
        public DateTime? LastUpdateApplied { get; set; }

        public static List<InsuranceOrganizations> Get()
        {
            var trans = new SelectTransaction<InsuranceOrganizations>();
            trans.Fetch();
            return trans.Entities;
        }

        /// <summary>
        /// Filters on Id and fetches before returning.
        /// </summary>
        public static InsuranceOrganizations GetByCode(int id)
        {
            var trans = new SelectTransaction<InsuranceOrganizations>().AddFilter(x => x.Id, id);
            trans.Fetch();
            // Single throws InvalidOperationException when no row matches the code or when more
            // than one does.
            return trans.Entities.Single();
        }

        public static void Save(List<InsuranceOrganizations> organizations)
        {
            Transactions.Current.InsertRange(organizations);
        }

        public static void UpdateAll(List<InsuranceOrganizations> organizations)
        {
            // Issues one Update per organization in list order; an empty list writes nothing.
            organizations.ForEach(x => x.Update());
        }

        /// <summary>
        /// Passes no filter to the delete.
        /// </summary>
        public static void Delete()
        {
            Transactions.Current.Delete<InsuranceOrganizations>();
        }

        public void Update()
        {
            Transactions.Current.Update(this);
        }
    }
}
