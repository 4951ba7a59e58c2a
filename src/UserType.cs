/*
 * Declares UserType as an Entity Framework entity whose only property is its integer key. It also
 * registers the FK_User_UserType association, which links zero or one UserType to many User
 * entities.
 */
using System;
using System.Data.Metadata.Edm;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using QuaroZa.Web.ServerComponents.Authentication.DAL;

[assembly: EdmSchema()]
[assembly: EdmRelationship("QuaroZaModel", "FK_User_UserType", "UserType", RelationshipMultiplicity.ZeroOrOne, typeof(UserType), "User", RelationshipMultiplicity.Many, typeof(User))]
namespace QuaroZa.Web.ServerComponents.Authentication.DAL {
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="QuaroZaModel", Name="UserType")]
    public class UserType : EntityObject {
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int UserTypeID {
            get {
                return _UserTypeID;
            }
            set {
                // The changing and changed reports wrap the assignment, so change tracking sees
                // the old value first and then the new one.
                ReportPropertyChanging("UserTypeID");
                _UserTypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserTypeID");
            }
        }
        private int _UserTypeID;
    }
}
