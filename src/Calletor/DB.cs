/*
 * Static gateway that hands out SubSonic query builders for the Calletor provider. Each builder
 * method forwards to Repository, so assigning Repository redirects all of them at once.
 */
using SubSonic;

namespace Calletor {
    public static class DB {
        /// <summary>
        /// This is resolved once, when the class is first used. "Calletor" must be a configured
        /// SubSonic provider.
        /// </summary>
        public static DataProvider _provider = DataService.Providers["Calletor"];
        static ISubSonicRepository _repository;
        public static ISubSonicRepository Repository
        {
            get {
                // While nothing has been assigned, every read builds a new SubSonicRepository over
                // _provider and returns it without storing it, so two reads give two separate
                // instances.
                if(_repository==null)
                    return new SubSonicRepository(_provider);
                return _repository;
            }
            // Assigning null brings back that per-read default.
            set { _repository = value; }
        }

        /// <summary>
        /// T must be a SubSonic record type with a parameterless constructor; the select covers
        /// every column of its table.
        /// </summary>
        public static Select SelectAllColumnsFrom<T>() where T : RecordBase<T>, new() {
            return Repository.SelectAllColumnsFrom<T>();
        }

        public static Select Select() {
            return Repository.Select();
        }

        public static Select Select(params string[] columns) {
            return Repository.Select(columns);
           
        }

        public static Select Select(params Aggregate[] aggregates) {
            return Repository.Select(aggregates);
        }
        
        public static Update Update<T>() where T : RecordBase<T>, new() {
            return Repository.Update<T>();
        }

        public static Insert Insert() {
            return Repository.Insert();
        }

        public static Delete Delete() {
            return Repository.Delete();
        }

        public static InlineQuery Query() {
		    return Repository.Query();
	    }
    }
}
