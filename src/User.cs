/*
 * An Entity Framework entity for a user row with an integer key, a name, a password and a
 * many-to-one link to a UserType. Scalar setters wrap each assignment in change notifications so
 * the object context can track edits. The two navigation properties reach the related UserType
 * through the relationship manager instead of a field, using the same relationship and role names.
 * CreateUser builds an instance with the three required scalars filled in.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace QuaroZa.Web.ServerComponents.Authentication.DAL {
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="QuaroZaModel", Name="User")]
    public class User : EntityObject {
        /// <summary>
        /// Only the three non-nullable scalars are set; the UserType link stays empty until
        /// assigned.
        /// </summary>
        public static User CreateUser(int userID, string userName, string password) {
            User user = new User();
            user.UserID = userID;
            user.UserName = userName;
            user.Password = password;
            return user;
        }
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int UserID {
            get {
                return _UserID;
            }
            set {
                // The Changing call must come before the write and Changed after it, or change
                // tracking and property listeners miss the edit.
                ReportPropertyChanging("UserID");
                _UserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserID");
            }
        }
        private int _UserID;
        
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
        public string UserName {
            get {
                return _UserName;
            }
            set {
                ReportPropertyChanging("UserName");
                // Passing false marks the value as not nullable, so a null name throws instead of
                // being stored, matching IsNullable = false.
                _UserName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UserName");
            }
        }
        private string _UserName;
        
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
        public string Password {
            get {
                return _Password;
            }
            set {
                ReportPropertyChanging("Password");
                _Password = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Password");
            }
        }
        private string _Password;
        [EdmRelationshipNavigationProperty("QuaroZaModel", "FK_User_UserType", "UserType")]
        [DataMember()]
        [SoapIgnore()]
        [XmlIgnore()]
        public UserType UserType {
            get {
                // Returns the Value of the shared reference, which is null while the related
                // UserType is unset or not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserType>("QuaroZaModel.FK_User_UserType", "UserType").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserType>("QuaroZaModel.FK_User_UserType", "UserType").Value = value;
            }
        }
        
        [DataMember()]
        [Browsable(false)]
        public EntityReference<UserType> UserTypeReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserType>("QuaroZaModel.FK_User_UserType", "UserType");
            }
            set {
                // A null assignment is ignored, so the existing reference object is kept.
                if (value != null) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserType>("QuaroZaModel.FK_User_UserType", "UserType", value);
                }
            }
        }
    }
}
