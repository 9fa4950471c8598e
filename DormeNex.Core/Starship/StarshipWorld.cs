using DormeNex.Core.Training;
namespace DormeNex.Core.Starship;
public readonly record struct StarshipWorldPoint(double X, double Y, double Z);
public sealed record StarshipWorldHazard(Guid Id, StarshipWorldPoint Position, double Scale);
public sealed record StarshipWorldSupply(Guid Id, StarshipSupplyKind Kind, StarshipWorldPoint Position);
public sealed record StarshipWorldEvent(StarshipVisualEventType Type, StarshipWorldPoint Position, Guid Id, bool WithinCollectRadius = false);
public sealed class StarshipWorldState{
 ulong _random;
 readonly List<StarshipWorldHazard> _hazards=[];
 public IReadOnlyList<StarshipWorldHazard> Hazards => _hazards;
 public StarshipWorldPoint Player { get; private set; } public double TargetX { get; private set; } public double TargetY { get; private set; } public StarshipWorldSupply? Supply { get; private set; }
 /// <summary>
 /// Passing a seed makes the whole hazard field, including hazard ids, repeat exactly. Without one,
 /// the seed comes from the shared random source, and the initial 30 hazards are spawned at once.
 /// </summary>
 public StarshipWorldState(ulong? seed=null){_random=seed ?? ((ulong)Random.Shared.NextInt64());SpawnHazards();}
 /// <summary>
 /// Each call shifts the steering target by one 4-unit step, clamped to ±25; for example, TargetX
 /// 24 with Right gives 28, clamped to 25. Left and Right change only X, and Up and Down change
 /// only Y.
 /// </summary>
 public void Move(HeadDirection direction){TargetX=Math.Clamp(TargetX+(direction==HeadDirection.Left?-4:direction==HeadDirection.Right?4:0),-25,25);TargetY=Math.Clamp(TargetY+(direction==HeadDirection.Up?4:direction==HeadDirection.Down?-4:0),-25,25);}
 /// <summary>
 /// A target with the current supply's id is ignored, so repeated calls do not move it. Otherwise
 /// the supply sits one 4-unit step from the target in the requested direction, a fixed spawn
 /// distance ahead of the player along -Z.
 /// </summary>
 public void PresentSupply(StarshipSupplyTarget? target){if(target is null){Supply=null;return;} if(Supply?.Id==target.Id)return; double x=Math.Clamp(TargetX+(target.Direction==HeadDirection.Left?-4:target.Direction==HeadDirection.Right?4:0),-25,25);double y=Math.Clamp(TargetY+(target.Direction==HeadDirection.Up?4:target.Direction==HeadDirection.Down?-4:0),-25,25);Supply=new StarshipWorldSupply(target.Id,target.Kind,new StarshipWorldPoint(x,y,Player.Z-StarshipRunEngine.SupplySpawnDistance));}
 public IReadOnlyList<StarshipWorldEvent> Tick(double delta){
  // Capping delta at 0.05 keeps a long frame gap from teleporting the ship past hazards.
  if(!double.IsFinite(delta)||delta<=0)return Array.Empty<StarshipWorldEvent>();delta=Math.Min(delta,.05);
  // The ship closes 5*delta of the gap to its target each tick, so at delta 0.05 a 20-unit gap
  // shrinks by 5. Z always decreases, so "ahead" means smaller Z.
  Player=new StarshipWorldPoint(Player.X+(TargetX-Player.X)*5*delta,Player.Y+(TargetY-Player.Y)*5*delta,Player.Z-StarshipRunEngine.PlayerSpeed*delta);
  // Shifting the player, every hazard and the supply by the same amount keeps Z values small
  // without changing any relative distance.
  if(Player.Z<-100000){
   Player=Player with{Z=Player.Z+100000};
   for(var i=0;i<_hazards.Count;i++)_hazards[i]=_hazards[i] with{Position=_hazards[i].Position with{Z=_hazards[i].Position.Z+100000}};
   if(Supply is not null)Supply=Supply with{Position=Supply.Position with{Z=Supply.Position.Z+100000}};
  }
  // Hazards more than 24 units behind or 160 ahead are dropped, and then the field is refilled to
  // 30.
  _hazards.RemoveAll(h=>h.Position.Z>Player.Z+24||h.Position.Z<Player.Z-160);
  SpawnHazards();
  List<StarshipWorldEvent> events=[];
  // Once the player reaches the supply's depth, one event is emitted and the supply cleared. The
  // flag records whether the lateral offset fell inside the squared radius.
  if(Supply is {} s && Player.Z <= s.Position.Z){double dx=Player.X-s.Position.X,dy=Player.Y-s.Position.Y;events.Add(new(StarshipVisualEventType.SupplyMissed,s.Position,s.Id,dx*dx+dy*dy<=5.522500000000001)); Supply=null;}
  // Iterating a copy allows removal inside the loop. For scale 1 the hit radius is 3, so the
  // squared distance must be at most 9.
  foreach(var h in _hazards.ToArray()){double dx=h.Position.X-Player.X,dy=h.Position.Y-Player.Y,dz=h.Position.Z-Player.Z;if(dx*dx+dy*dy+dz*dz<=Math.Pow(1+h.Scale*2,2)){events.Add(new(StarshipVisualEventType.HazardCollision,h.Position,h.Id));_hazards.Remove(h);}}
  return events;
 }
 public double RenderZ(double worldZ)=>worldZ-Player.Z;
 public StarshipSyncPayload BuildPayload(string sessionId,long sequence,StarshipRendererPhase phase,StarshipCameraMode camera,IReadOnlyList<StarshipVisualEventState> events){
  var supply=Supply;
  // The warning level is 1 - distance/20 for hazards 0–20 units ahead within the widened radius;
  // for example, 5 units ahead gives 0.75.
  var hazards=_hazards.Select(h=>{var distance=Player.Z-h.Position.Z;var lateral=(Player.X-h.Position.X);var vertical=(Player.Y-h.Position.Y);bool inWindow=distance>=0&&distance<=20&&lateral*lateral+vertical*vertical<=Math.Pow(1+h.Scale*2+.75,2);return new StarshipHazardState(h.Id.ToString(),h.Position.X,h.Position.Y,RenderZ(h.Position.Z),h.Scale*2,inWindow?Math.Clamp(1-distance/20,0,1):0,true);}).ToArray();
  return new StarshipSyncPayload(StarshipProtocolVersion.Value,sessionId,sequence,phase,camera,StarshipRunEngine.PlayerSpeed,new StarshipShipState(Player.X,Player.Y,0,TargetX,TargetY,Math.Abs(TargetX-Player.X)>.001||Math.Abs(TargetY-Player.Y)>.001),supply is null?new StarshipSupplyState("none",StarshipSupplyKindName.Fuel,0,0,0,false):new StarshipSupplyState(supply.Id.ToString(),StarshipRenderSnapshotBuilder.MapKind(supply.Kind),supply.Position.X,supply.Position.Y,RenderZ(supply.Position.Z),true),hazards,events);
 }
 /// <summary>
 /// Guid bytes come from the same generator, so seeded runs also reproduce ids. New hazards appear
 /// 45–110 units ahead, within ±20 of TargetX.
 /// </summary>
 void SpawnHazards(){Span<byte> bytes=stackalloc byte[16];while(_hazards.Count<30){double scale=Range(.5,1.5),x=Range(TargetX-20,TargetX+20),y=Range(-20,20),z=Player.Z-Range(45,110);for(var i=0;i<16;i++)bytes[i]=(byte)(Next()>>(i%8*8));_hazards.Add(new(new Guid(bytes,true),new(x,y,z),scale));}}
 /// <summary>
 /// The top 53 bits become a uniform fraction in [0,1), which is then scaled to [min,max).
 /// </summary>
 double Range(double min,double max)=>min+(max-min)*((double)(Next()>>11)/(1ul<<53));ulong Next(){_random+=0x9E3779B97F4A7C15;var z=_random;z=(z^(z>>30))*0xBF58476D1CE4E5B9;z=(z^(z>>27))*0x94D049BB133111EB;return z^(z>>31);}
}
