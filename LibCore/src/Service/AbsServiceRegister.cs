/*
 * Supplies the type-to-path maps that ServiceLoader registers, and receives a success or failure
 * callback for each entry.
 */
using System;
using System.Collections.Generic;


namespace LibCore.Service {
    public abstract class AbsServiceRegister {
        public abstract Dictionary<Type, string> getServicesMap();
        public abstract Dictionary<Type, string> getTestServicesMap();
        public abstract void onRegisterSuccess(Type iService);
        public abstract void onRegisterFail(Type iService);
    }
}
