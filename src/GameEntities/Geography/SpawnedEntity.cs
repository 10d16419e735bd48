using PrideRel.Core.DataInterfaces;

namespace PrideRel.Core.GameEntities.Geography
{
    /// <summary>
    /// An entity spawned in an instance.
    /// </summary>
    public class SpawnedEntity :  IHasName
    {
        #region Fields

        private string _name;
        private string _humanName;
        private string _description;
        private string _prefabName;
        private string _avatar;
        private string _behaviourName;
        private EntityBehaviour _behaviour;
        private float _movementSpeed;
        private float _rotationSpeed;
        private System.Collections.Generic.List<string> _combatPersonaNames;
        private System.Collections.Generic.List<Persona> _combatPersonas;
        private int _startCombatEventId;
        private int _killQualityEventId;
        private SpawnPoint _parentSpawnPoint;

        #endregion //Fields

        #region Construction

        /// <summary>
        /// Only the two speeds get defaults. Both persona lists stay null and both event IDs stay 0
        /// until assigned.
        /// </summary>
        public SpawnedEntity()
        {
            MovementSpeed = 12f;
            RotationSpeed = 1f;
        }
        #endregion //Construction

        #region Properties
        /// <summary>
        /// The name of this spawned entity, unique across an instance.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The name of the entity used in contexts where the game is disclosing its name to the player.
        /// </summary>
        public string HumanName
        {
            get { return _humanName; }
            set { _humanName = value; }
        }

        /// <summary>
        /// A description for the entity used in contexts where the game is disclosing this to the player.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// The name of a Prefab in the Unity scene on which to hang this entity
        /// and use it's associated game object.
        /// </summary>
        public string PrefabName
        {
            get { return _prefabName; }
            set { _prefabName = value; }
        }

        /// <summary>
        /// A path to the avatar associated with this entity
        /// </summary>
        public string Avatar
        {
            get { return _avatar; }
            set { _avatar = value; }
        }

        /// <summary>
        /// The name of the behaviour that will power this entity
        /// </summary>
        public string BehaviourName
        {
            get { return _behaviourName; }
            set { _behaviourName = value; }
        }

        /// <summary>
        /// The object attached to this entity in a live instance
        /// which serves as the brains of the entity.
        /// </summary>
        public EntityBehaviour Behaviour
        {
            // The constructor does not set this, so it is null until a live instance attaches one,
            // even when BehaviourName is already filled.
            get { return _behaviour; }
            set { _behaviour = value; }
        }

        /// <summary>
        /// There is no range check, so zero or negative speeds are stored as given.
        /// </summary>
        public float MovementSpeed
        {
            get { return _movementSpeed; }
            set { _movementSpeed = value; }
        }

        /// <summary>
        /// As with MovementSpeed, any float is accepted, including zero.
        /// </summary>
        public float RotationSpeed
        {
            get { return _rotationSpeed; }
            set { _rotationSpeed = value; }
        }

        /// <summary>
        /// The personae which dictate how the entity will fight should combat occur.
        /// </summary>
        public System.Collections.Generic.List<string> CombatPersonaNames
        {
            // This is null until assigned. Nothing here keeps this list and CombatPersonas in
            // step, so a name can lack a matching Persona or the reverse.
            get { return _combatPersonaNames; }
            set { _combatPersonaNames = value; }
        }

        /// <summary>
        /// The instances of Persona linked to this entity by name.
        /// </summary>
        public System.Collections.Generic.List<Persona> CombatPersonas
        {
            // This is also null by default, and filling it from CombatPersonaNames is left to the
            // caller.
            get { return _combatPersonas; }
            set { _combatPersonas = value; }
        }
        /// <summary>
        /// The event ID to fire should the player initiate combat.
        /// </summary>
        public int StartCombatEventId
        {
            // This holds 0 until set, so an unset ID cannot be told apart from an ID of 0.
            get { return _startCombatEventId; }
            set { _startCombatEventId = value; }
        }
        /// <summary>
        /// The event ID to fire should the player kill this entity.
        /// </summary>
        public int KillQualityEventId
        {
            // This has the same default of 0 as StartCombatEventId.
            get { return _killQualityEventId; }
            set { _killQualityEventId = value; }
        }

        /// <summary>
        /// The spawn point which spawned this entity.
        /// </summary>
        public virtual SpawnPoint ParentSpawnPoint
        {
            // Setting this only stores the reference and does not register the entity with the
            // spawn point.
            get { return _parentSpawnPoint; }
            set { _parentSpawnPoint = value; }
        }

        #endregion //Properties
    }
}
