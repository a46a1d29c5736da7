// A stand-in for the Garviza portal, which can't be had: the routes that Garviza.Api's GarvizaApi
// calls (under /api/v2), the socket.io events that GarvizaApiSocketTracker listens to, and a plain
// ESIA sign-in that signs in the seeded patient. Data lives in memory, seeded from data.json.
// Usage: node server.js <port>   (listens on 127.0.0.1; BOOKING_SESSION_SECONDS sets how long a
// booking session lasts, 900 by default; PORTAL_DATA names another seed file than data.json;
// HTTPS_PORT also serves all of it on https on that port, with cert.pem and key.pem here, a
// self-signed certificate for 127.0.0.1)
'use strict';
const crypto = require('crypto');
const fs = require('fs');
const http = require('http');
const https = require('https');
const express = require('express');
const { Server } = require('socket.io');
const parser = require('socket.io-parser');

const port = Number(process.argv[2] || 5100);
const bookingSessionMs = Number(process.env.BOOKING_SESSION_SECONDS || 900) * 1000;

// Enums travel as the numbers of Garviza.Api's enums (data.json holds them too); these are the
// members the server itself compares or sets.
const UserType = { PATIENT: 1 };
const UserStatus = { OFFLINE: 1 };
const MedServiceType = { Appointment: 0, CONSULTATION: 1, DOCTOR_REQUEST: 2, EXAMINATION: 3, Waitlist: 4, DISTRICT_CONSULTATION: 5 };
const MedServiceStatus = { UNDER_CONSIDERATION: 0, APPROVED: 3, CANCELLED: 5, COMPLETED: 6 };
const PayMethodType = { OMS: 1, DMS: 2 };
const ChatType = { Doctor: 0, Support: 1, TECHNICAL_SUPPORT: 2 };
const ChatStatus = { Active: 0, Closed: 1 };
const ConsultationStatus = { NONE: 0, Scheduled: 1, Active: 2 };
const CompatibilityStatus = { OPTIONAL_UPDATE: 1, MANDATORY_UPDATE: 2 };

// Seed dates are written "today+N HH:MM" and become dates relative to the start.
function resolveDates(value) {
  if (Array.isArray(value)) return value.map(resolveDates);
  if (value && typeof value === 'object') return Object.fromEntries(Object.entries(value).map(([k, v]) => [k, resolveDates(v)]));
  const m = typeof value === 'string' && /^today([+-]\d+)?(?: (\d\d):(\d\d))?$/.exec(value);
  if (!m) return value;
  const date = new Date();
  date.setDate(date.getDate() + Number(m[1] || 0));
  date.setHours(Number(m[2] || 0), Number(m[3] || 0), 0, 0);
  return date.toISOString();
}

const db = resolveDates(require(process.env.PORTAL_DATA || './data.json'));

// Ids sort in the order they were made, as MongoDB's do.
let counter = 0;
const newId = () => Math.floor(Date.now() / 1000).toString(16).padStart(8, '0') + (++counter).toString(16).padStart(16, '0');
for (const chat of db.chats) for (const message of chat.Messages) message.Id = newId();

// Free time of each doctor's working hours, every day but Sunday from tomorrow on.
const slots = [];
for (const doctor of db.doctors) {
  for (let day = 1; day <= db.slotDays; day++) {
    const date = new Date();
    date.setDate(date.getDate() + day);
    if (date.getDay() === 0) continue;
    const [from, to] = [doctor.Hours.From, doctor.Hours.To].map(t => t.split(':').reduce((h, m) => h * 60 + Number(m)));
    for (let minute = from; minute < to; minute += doctor.Hours.Step) {
      date.setHours(0, minute, 0, 0);
      slots.push({ Id: `slot-${doctor.Id}-${date.getTime()}`, DoctorId: doctor.Id, ScheduleDate: date.toISOString() });
    }
  }
}
const isFree = slot => !db.services.some(s => s.DoctorId === slot.DoctorId && s.ScheduleDate === slot.ScheduleDate);

const sessions = new Map(); // connect.sid -> user id
const bookings = new Map(); // booking sessionId -> its state
const files = new Map(); // attachment id -> { ChatId, Data }

// Helpers

const fail = (status, message) => Object.assign(new Error(message), { status });
const byId = (list, id, what) => list.find(x => (x.Id || x._id) === id) || (() => { throw fail(404, `${what} ${id} не найден`); })();
const pick = (obj, keys) => Object.fromEntries(keys.filter(k => obj[k] !== undefined).map(k => [k, obj[k]]));
const has = (text, part) => String(text || '').toLowerCase().includes(String(part).toLowerCase());
const now = () => new Date().toISOString();
// An enum number from the query string, undefined when absent.
const queryEnum = value => (value === undefined || value === '' ? undefined : Number(value));

const userOut = u => pick(u, ['Id', 'FirstName', 'LastName', 'MiddleName', 'Type', 'Status', 'LastUpdateDate', 'Snils', 'BirthDate', 'Phone', 'Email', 'Sex', 'Oms', 'Dms', 'Address', 'Children', 'AcceptedTerms']);
const doctorOut = d => pick(d, ['Id', 'FirstName', 'LastName', 'MiddleName', 'Position', 'PositionId']);
const clinicOut = c => pick(c, ['Id', 'Name', 'Address', 'Phone', 'Mcod', 'Coordinates']);

function serviceOut(s) {
  const doctor = db.doctors.find(d => d.Id === s.DoctorId);
  const clinic = db.clinics.find(c => c.Id === s.ClinicId);
  const patient = db.users.find(u => u.Id === s.PatientId) || {};
  return {
    ...pick(s, ['Id', 'Type', 'Status', 'PayMethod', 'CreatedBy', 'CreatedDate', 'LastUpdateDate', 'ScheduleDate', 'Reason', 'Subname', 'Schedule', 'PositionInQueue']),
    Patient: s.Patient || pick(patient, ['FirstName', 'LastName', 'MiddleName']),
    Doctor: doctor && doctorOut(doctor),
    Clinic: clinic && clinicOut(clinic),
    Address: s.Address || (clinic && clinic.Address)
  };
}

function chatOut(chat, user) {
  const last = chat.Messages[chat.Messages.length - 1];
  return {
    ...pick(chat, ['Id', 'Type', 'Name', 'Status', 'Participants', 'CreateBy', 'CreatedDate', 'Specialization', 'Mcod', 'Form']),
    NotificationCount: chat.Unread[user.Id] || 0,
    LastActivityDate: last ? last.CreatedDate : chat.CreatedDate,
    LastUpdateDate: chat.LastUpdateDate || chat.CreatedDate,
    LastMessage: last
  };
}

function appOut(req, version) {
  const app = db.app;
  const number = v => v.split('.').map(Number).reduce((sum, part) => sum * 10000 + part, 0);
  const out = pick(app, ['IEMK_PATIENT_CARD_WS_URL', 'DISTRICT_SEARCH_AVAILABLE', 'SERVICE_HISTORY_AVAILABLE', 'INFO_CATALOGS_AVAILABLE', 'REGION_SELECTION_AVAILABLE']);
  out.TermsOfUse = { Version: app.TermsOfUse.Version, Url: `${req.protocol}://${req.get('host')}${app.TermsOfUse.Url}` };
  if (version && number(version) < number(app.MinVersion)) out.Compatibility = CompatibilityStatus.MANDATORY_UPDATE;
  else if (version && number(version) < number(app.Version)) out.Compatibility = CompatibilityStatus.OPTIONAL_UPDATE;
  return out;
}

// The user himself or one of his children.
function ownPatient(user, id) {
  const patient = byId(db.users, id || user.Id, 'Пользователь');
  if (patient.Id !== user.Id && !(user.Children || []).includes(patient.Id)) throw fail(403, 'Нет доступа к данным этого пациента');
  return patient;
}

const ownChat = (user, id) => {
  const chat = byId(db.chats, id, 'Чат');
  if (!chat.Participants.includes(user.Id)) throw fail(404, `Чат ${id} не найден`);
  return chat;
};

// The account holder or the child of his whom the patient's SNILS or names name.
const patientOf = (user, patient) => [user, ...(user.Children || []).map(id => byId(db.users, id, 'Пользователь'))]
  .find(u => (patient.Snils && u.Snils === patient.Snils) || (u.LastName === patient.LastName && u.FirstName === patient.FirstName));

const ownServices = user => db.services.filter(s => s.PatientId === user.Id || s.CreatedBy === user.Id || (user.Children || []).includes(s.PatientId));

function parseCookies(header) {
  return Object.fromEntries(String(header || '').split(';').map(p => p.trim().split('=')).filter(p => p[0]).map(([k, ...v]) => [k, decodeURIComponent(v.join('='))]));
}

function signIn(res, user) {
  const sid = crypto.randomBytes(16).toString('hex');
  sessions.set(sid, user.Id);
  res.cookie('connect.sid', sid, { path: '/', httpOnly: true });
}

// A push to the user's own sockets, or to the sockets that joined a chat's room.
const toUser = (userId, event, payload) => io.to('user:' + userId).emit(event, payload);

function markRead(chat, user) {
  chat.Unread[user.Id] = 0;
  toUser(user.Id, 'chat:notification-count-updated', notificationState(chat, user.Id));
}

function notificationState(chat, userId) {
  const out = chatOut(chat, { Id: userId });
  return pick(out, ['Id', 'NotificationCount', 'LastActivityDate', 'LastUpdateDate']);
}

function addMessage(chat, user, fields) {
  const message = { Id: newId(), CreatedBy: user.Id, CreatedDate: now(), LastUpdatedDate: now(), ...fields };
  chat.Messages.push(message);
  chat.LastUpdateDate = message.CreatedDate;
  io.to(chat.Id).emit('message:created', { ChatId: chat.Id, Body: message });
  for (const other of chat.Participants.filter(p => p !== user.Id)) {
    chat.Unread[other] = (chat.Unread[other] || 0) + 1;
    toUser(other, 'chat:notification-count-updated', notificationState(chat, other));
  }
  return message;
}

// "_id<objectId(...)", "date>=date(...)" and "message/text/" terms joined by "&".
function messageFilter(text) {
  const relations = { '=': (a, b) => a === b, '>': (a, b) => a > b, '<': (a, b) => a < b, '>=': (a, b) => a >= b, '<=': (a, b) => a <= b };
  const tests = String(text || '').split('&').filter(Boolean).map(term => {
    let m = /^_id(>=|<=|=|>|<)objectId\((.*)\)$/.exec(term);
    if (m) return x => relations[m[1]](x.Id, m[2]);
    m = /^date(>=|<=|=|>|<)date\((.*)\)$/.exec(term);
    if (m) return x => relations[m[1]](Date.parse(x.CreatedDate), Date.parse(m[2]));
    m = /^message\/(.*)\/$/.exec(term);
    if (m) return x => has(x.Message, m[1]);
    throw fail(400, `Неверный фильтр: ${term}`);
  });
  return x => tests.every(test => test(x));
}

function page(list, query) {
  const skip = Number(query.skip || 0);
  return query.count ? list.slice(skip, skip + Number(query.count)) : list.slice(skip);
}

function freeSlots(doctorId, kind, query) {
  const doctor = byId(db.doctors, doctorId, 'Врач');
  if (!doctor.Services.includes(kind)) return [];
  const from = Date.parse(query.from || now()), to = query.to ? Date.parse(query.to) : Infinity;
  return slots.filter(s => s.DoctorId === doctor.Id && isFree(s) && Date.parse(s.ScheduleDate) >= from && Date.parse(s.ScheduleDate) <= to)
    .map(s => pick(s, ['Id', 'ScheduleDate']));
}

const doctorsWith = (kind, clinicId, specializationId) => db.doctors.filter(d => d.Services.includes(kind)
  && (!clinicId || d.ClinicId === clinicId) && (!specializationId || d.PositionId === specializationId));

const clinicsWith = (kind, payMethod, insuranceId) => db.clinics.filter(c => doctorsWith(kind, c.Id).length > 0
  && (!payMethod || c.PayMethods.includes(payMethod)) && (payMethod !== PayMethodType.DMS || !insuranceId || c.Insurances.includes(insuranceId)));

function bookService(req, type, slotId, fields) {
  const slot = byId(slots, slotId, 'Время приёма');
  const doctor = byId(db.doctors, slot.DoctorId, 'Врач');
  if (!doctor.Services.includes(type)) throw fail(400, 'Врач не оказывает эту услугу');
  if (!isFree(slot)) throw fail(409, 'Это время уже занято');
  const patient = ownPatient(req.user, req.query.userId || req.booking.userId);
  const service = {
    Id: newId(), Type: type, Status: MedServiceStatus.APPROVED, PayMethod: req.booking.payMethod || PayMethodType.OMS, PatientId: patient.Id,
    CreatedBy: req.user.Id, CreatedDate: now(), LastUpdateDate: now(), DoctorId: doctor.Id, ClinicId: doctor.ClinicId,
    ScheduleDate: slot.ScheduleDate, ...fields
  };
  db.services.push(service);
  toUser(req.user.Id, 'service:created', serviceOut(service));
  return service;
}

// The app

const app = express();
const server = http.createServer(app);
const secure = process.env.HTTPS_PORT && https.createServer({ key: fs.readFileSync(`${__dirname}/key.pem`), cert: fs.readFileSync(`${__dirname}/cert.pem`) }, app);
// The Quobject client (engine.io protocol 3) decodes polled text as UTF-8 once more, so packets
// leave with everything past ASCII \u-escaped.
class AsciiEncoder extends parser.Encoder {
  encode(packet) {
    return super.encode(packet).map(x => typeof x === 'string' ? x.replace(/[\u0080-\uffff]/g, c => '\\u' + c.charCodeAt(0).toString(16).padStart(4, '0')) : x);
  }
}
const io = new Server(server, { allowEIO3: true, parser: { Encoder: AsciiEncoder, Decoder: parser.Decoder } });
if (secure) io.attach(secure);
const api = express.Router();
app.use(express.json({ limit: '20mb' }));
app.use('/api/v2', api);

app.get('/', (req, res) => res.send('Garviza portal stand-in'));
app.get('/terms', (req, res) => res.send(`<h1>Пользовательское соглашение, версия ${db.app.TermsOfUse.Version}</h1>`));

// ESIA sign-in: signs in the seeded patient and lands on a page under the base address.
app.get('/patient/auth/esia/', (req, res) => {
  signIn(res, byId(db.users, db.esiaUserId, 'Пользователь'));
  res.redirect(302, '/patient/');
});
app.get('/patient/', (req, res) => res.send('<html><body>Вход выполнен</body></html>'));

// Open routes

api.post('/auth/patient', (req, res) => {
  const { Login, Password } = req.body || {};
  const user = db.users.find(u => u.Email && u.Email.toLowerCase() === String(Login).toLowerCase());
  if (!user || user.Password !== Password) throw fail(401, 'Неверный логин или пароль');
  signIn(res, user);
  res.json(userOut(user));
});

api.post('/auth/direct', (req, res) => {
  const { Snils, Fio, BirthDate } = req.body || {};
  const digits = v => String(v || '').replace(/\D/g, '');
  const user = db.users.find(u => u.Snils && digits(u.Snils) === digits(Snils)
    && [u.LastName, u.FirstName, u.MiddleName].join(' ').toLowerCase() === String(Fio).toLowerCase()
    && String(u.BirthDate).slice(0, 10) === String(BirthDate).slice(0, 10));
  if (!user) throw fail(401, 'Пользователь с такими данными не найден');
  signIn(res, user);
  res.json(userOut(user));
});

api.post('/auth/restore', (req, res) => {
  const email = String((req.body || {}).Email || '').toLowerCase();
  const user = db.users.find(u => u.Email && u.Email.toLowerCase() === email);
  if (!user) throw fail(404, 'Пользователь с таким e-mail не найден');
  user.RestoreRequested = now();
  res.json({});
});

api.post('/users', (req, res) => {
  const { FirstName, LastName, Email, Password, Type } = req.body || {};
  if (!FirstName || !LastName || !Email || !Password) throw fail(400, 'Заполните имя, фамилию, e-mail и пароль');
  if (db.users.some(u => u.Email && u.Email.toLowerCase() === Email.toLowerCase())) throw fail(409, 'Пользователь с таким e-mail уже зарегистрирован');
  // Registration accepts the current terms of use.
  db.users.push({ Id: newId(), FirstName, LastName, Email, Password, Type: Type ?? UserType.PATIENT, Status: UserStatus.OFFLINE, Children: [], Dms: [], AcceptedTerms: db.app.TermsOfUse.Version });
  res.json({});
});

api.get('/app', (req, res) => res.json(appOut(req, req.query.version)));
api.get('/regions', (req, res) => res.json(db.regions));
api.get('/cities', (req, res) => res.json(db.regions.flatMap(r => r.Cities).sort()));

api.get('/clinics', (req, res) => {
  const type = queryEnum(req.query.type); // MedOrganisationType flags
  res.json(db.clinics.filter(c => (!req.query.city || c.City === req.query.city) && (!type || (c.Type & type) !== 0)).map(clinicOut));
});

api.get('/geocode', (req, res) => {
  const found = db.clinics.filter(c => has(c.Address, req.query.address) || has(c.City, req.query.address));
  const featureMember = found.map(c => ({ GeoObject: { Point: { pos: `${c.Coordinates.Longitude} ${c.Coordinates.Latitude}` } } }));
  res.json({ response: { GeoObjectCollection: { featureMember } } });
});

api.get('/districts', (req, res) => {
  const q = req.query;
  const found = db.districts.filter(d => (!q.city || d.City === q.city) && (!q.street || d.Streets.some(s => has(q.street, s))));
  const clinicIds = [...new Set(found.map(d => d.ClinicId))];
  res.json(clinicIds.map(id => ({
    Clinic: clinicOut(byId(db.clinics, id, 'Клиника')),
    Districts: found.filter(d => d.ClinicId === id).map(d => ({ Number: d.Number, Type: d.Type, Doctors: d.DoctorIds.map(x => doctorOut(byId(db.doctors, x, 'Врач'))) }))
  })));
});

api.get('/districts/schedule', (req, res) => res.json(freeSlots(req.query.doctorId, MedServiceType.DISTRICT_CONSULTATION, req.query)));

// Guests see what can be booked; booking needs the session.
api.get('/services/available', (req, res) => res.json(db.availableServices
  .filter(s => !req.query.region || !s.Regions || s.Regions.includes(req.query.region)).map(s => pick(s, ['Name', 'Type', 'PayMethods']))));

// Routes that need the session cookie

api.use((req, res, next) => {
  const userId = sessions.get(parseCookies(req.headers.cookie)['connect.sid']);
  req.user = db.users.find(u => u.Id === userId);
  if (!req.user) throw fail(401, 'Требуется авторизация');
  next();
});

api.post('/user', (req, res) => res.json(userOut(req.user)));

// The sockets still open on an ended session are told so.
api.post('/auth/logout', (req, res) => {
  const sid = parseCookies(req.headers.cookie)['connect.sid'];
  sessions.delete(sid);
  io.to('sid:' + sid).emit('unauthorized:no-session');
  res.clearCookie('connect.sid', { path: '/' }).json({});
});

api.post('/users/:userId/agreement', (req, res) => {
  const user = ownPatient(req.user, req.params.userId);
  if ((req.body || {}).Version !== db.app.TermsOfUse.Version) throw fail(400, 'Эта версия соглашения устарела');
  user.AcceptedTerms = req.body.Version;
  res.json({});
});

api.put('/push-tokens', (req, res) => {
  const token = pick(req.body || {}, ['DeviceId', 'Type', 'PushToken', 'VoipPushToken']);
  req.user.PushTokens = (req.user.PushTokens || []).filter(t => t.DeviceId !== token.DeviceId).concat([token]);
  res.json({});
});

api.delete('/push-tokens', (req, res) => {
  req.user.PushTokens = (req.user.PushTokens || []).filter(t => t.DeviceId !== req.query.deviceId);
  res.json({});
});

api.put('/users/:userId', (req, res) => {
  const user = ownPatient(req.user, req.params.userId);
  const { OMS, DMS, Phone, Address } = req.body || {};
  if (OMS) user.Oms = OMS;
  if (DMS) user.Dms = (user.Dms || []).filter(d => d.InsuranceId !== DMS.InsuranceId).concat([DMS]);
  if (Phone) user.Phone = Phone;
  if (Address) user.Address = Address;
  user.LastUpdateDate = now();
  toUser(req.user.Id, 'user:info-updated', userOut(user));
  res.json({ Phone: user.Phone, Oms: user.Oms, Dms: user.Dms, Address: user.Address });
});

api.get('/users', (req, res) => {
  const { filter, sort } = req.query, type = queryEnum(req.query.type);
  let users = (req.user.Children || []).map(id => byId(db.users, id, 'Пользователь'))
    .filter(u => (type === undefined || u.Type === type) && (!filter || has([u.LastName, u.FirstName, u.MiddleName].join(' '), filter)));
  for (const field of String(sort || '').split(',').filter(Boolean).reverse()) {
    const name = field.replace(/^-/, ''), key = name[0].toUpperCase() + name.slice(1), sign = field[0] === '-' ? -1 : 1;
    users = users.slice().sort((a, b) => sign * String(a[key] || '').localeCompare(String(b[key] || '')));
  }
  res.json(users.map(userOut));
});

// Chats

api.get('/chats', (req, res) => res.json(db.chats.filter(c => c.Participants.includes(req.user.Id)
  && (!req.query.region || !c.Region || c.Region === req.query.region)).map(c => chatOut(c, req.user))));

api.get('/chats/:chatId', (req, res) => res.json(chatOut(ownChat(req.user, req.params.chatId), req.user)));

api.post('/chats', (req, res) => {
  const { Type, Specialization, Mcod } = req.body || {};
  const clinic = Mcod ? db.clinics.find(c => c.Mcod === Mcod) || (() => { throw fail(404, `Клиника ${Mcod} не найдена`); })() : null;
  const open = db.chats.find(c => c.Participants.includes(req.user.Id) && c.Type === Type && c.Status === ChatStatus.Active && (c.Mcod || null) === (Mcod || null));
  if (open) return res.json(chatOut(open, req.user));
  const names = { [ChatType.Support]: 'Поддержка', [ChatType.TECHNICAL_SUPPORT]: 'Техническая поддержка' };
  const chat = {
    Id: newId(), Type, Name: clinic ? clinic.Name : names[Type] || String(Type), Status: ChatStatus.Active, Participants: [req.user.Id, 'support'],
    CreateBy: req.user.Id, CreatedDate: now(), Specialization, Mcod, Unread: {}, Messages: []
  };
  db.chats.push(chat);
  toUser(req.user.Id, 'chat:created', chatOut(chat, req.user));
  res.json(chatOut(chat, req.user));
});

api.get('/chats/:chatId/messages', (req, res) => {
  const chat = ownChat(req.user, req.params.chatId);
  const messages = page(chat.Messages.slice().reverse().filter(messageFilter(req.query.filter)), req.query);
  if (chat.Unread[req.user.Id]) markRead(chat, req.user);
  res.json(messages);
});

api.post('/chats/:chatId/messages', (req, res) => {
  const chat = ownChat(req.user, req.params.chatId);
  if (chat.Status === ChatStatus.Closed) throw fail(400, 'Чат закрыт');
  const text = String((req.body || {}).Message || '').trim();
  if (!text) throw fail(400, 'Пустое сообщение');
  res.json(addMessage(chat, req.user, { Message: text }));
});

api.post('/chats/:chatId/attachments', (req, res) => {
  const chat = ownChat(req.user, req.params.chatId);
  const { FileName, Data } = req.body || {};
  if (!FileName || !Data) throw fail(400, 'Нет файла');
  const id = newId(), data = Buffer.from(Data, 'base64');
  files.set(id, { ChatId: chat.Id, Data: data });
  const attachment = { Id: id, Filename: FileName, Length: data.length, UploadDate: now(), Metadata: { CreatedBy: req.user.Id } };
  res.json(addMessage(chat, req.user, { Message: '', Attachments: [attachment] }));
});

api.get('/chats/:chatId/attachments/:attachmentId', (req, res) => {
  const chat = ownChat(req.user, req.params.chatId);
  const file = files.get(req.params.attachmentId);
  if (!file || file.ChatId !== chat.Id) throw fail(404, `Файл ${req.params.attachmentId} не найден`);
  res.type('application/octet-stream').send(file.Data);
});

// A bot form takes one answer from each user and is closed by it.
function submitForm(form, user, body) {
  const values = ((body || {}).Form || {}).Values || [];
  if (!form) throw fail(404, 'Форма не найдена');
  if (form.Disabled) throw fail(400, 'Форма уже заполнена');
  if (!values.length && !form.AllowEmptySubmissions) throw fail(400, 'Выберите ответ');
  form.Submitted.push({ UserId: user.Id, Values: values });
  form.Disabled = true;
}

api.put('/chats/:chatId/form', (req, res) => {
  const chat = ownChat(req.user, req.params.chatId);
  submitForm(chat.Form, req.user, req.body);
  chat.LastUpdateDate = now();
  // The chat's room and its users' own sockets, each socket once.
  io.to(chat.Id).to(chat.Participants.map(p => 'user:' + p)).emit('chat:form-updated', { Id: chat.Id, Form: chat.Form, LastUpdateDate: chat.LastUpdateDate });
  res.json({});
});

api.put('/chats/:chatId/messages/:messageId/form', (req, res) => {
  const chat = ownChat(req.user, req.params.chatId);
  const message = byId(chat.Messages, req.params.messageId, 'Сообщение');
  submitForm(message.Form, req.user, req.body);
  message.LastUpdatedDate = now();
  io.to(chat.Id).to(chat.Participants.map(p => 'user:' + p)).emit('message:form-updated', { Id: message.Id, Form: message.Form, LastUpdateDate: message.LastUpdatedDate });
  res.json({});
});

api.get('/trueconf', (req, res) => {
  // The app sends a message's mobile link when it has one, else its conference link.
  const consultation = db.consultations.find(c => c.ConfUrl === req.query.confUrl || c.ConfUrlMobile === req.query.confUrl);
  if (!consultation) throw fail(404, 'Конференция не найдена');
  ownChat(req.user, consultation.ChatId);
  res.json({ Url: consultation.ConfUrlMobile });
});

api.get('/chats/:chatId/conferences/:conferenceId/trueconf', (req, res) => {
  const chat = ownChat(req.user, req.params.chatId);
  const consultation = byId(db.consultations.filter(c => c.ChatId === chat.Id), req.params.conferenceId, 'Конференция');
  res.json({ Url: consultation.ConfUrlMobile });
});

// Services

api.get('/services', (req, res) => {
  const services = ownServices(req.user).filter(s => !req.query.region || !s.ClinicId || byId(db.clinics, s.ClinicId, 'Клиника').Region === req.query.region);
  res.json(page(services.slice().sort((a, b) => Date.parse(a.ScheduleDate || 0) - Date.parse(b.ScheduleDate || 0)), req.query).map(serviceOut));
});

api.get('/services/costs', (req, res) => res.json(ownServices(req.user).filter(s => s.Cost && s.Status === MedServiceStatus.COMPLETED)
  .map(s => ({ Id: s.Id, Name: s.Subname || db.availableServices.find(a => a.Type === s.Type).Name, ScheduleDate: s.ScheduleDate, Cost: s.Cost }))));

api.delete('/services/:serviceId', (req, res) => {
  const service = byId(ownServices(req.user), req.params.serviceId, 'Услуга');
  if (service.Status === MedServiceStatus.COMPLETED) throw fail(400, 'Услуга уже оказана');
  db.services.splice(db.services.indexOf(service), 1);
  toUser(req.user.Id, 'service:status-updated', { ...serviceOut(service), Status: MedServiceStatus.CANCELLED, LastUpdateDate: now() });
  res.json({});
});

api.get('/insurances', (req, res) => res.json(db.insurances));

// Booking: each flow's sessionId keys its state, which lasts bookingSessionMs from the first call.

const booking = express.Router();
api.use('/booking', booking);
booking.use((req, res, next) => {
  const id = req.query.sessionId;
  if (!id) throw fail(400, 'Не указана сессия записи');
  if (!bookings.has(id)) bookings.set(id, { started: Date.now() });
  req.booking = bookings.get(id);
  if (Date.now() - req.booking.started > bookingSessionMs) throw fail(403, 'Session expired');
  next();
});

function clinicsFor(kind) {
  return (req, res) => {
    const payMethod = queryEnum(req.query.payMethod);
    Object.assign(req.booking, { kind, payMethod, userId: req.query.userId, insuranceId: req.query.insuranceId });
    res.json(clinicsWith(kind, payMethod, req.query.insuranceId).map(clinicOut));
  };
}
booking.get('/appointment/clinics', clinicsFor(MedServiceType.Appointment));
booking.get('/consultation/clinics', clinicsFor(MedServiceType.CONSULTATION));
booking.get('/waitlist/clinics', clinicsFor(MedServiceType.Waitlist));

function specializationsFor(kind) {
  return (req, res) => {
    req.booking.clinicId = req.query.clinicId;
    const ids = doctorsWith(kind, req.query.clinicId).map(d => d.PositionId);
    res.json(db.specializations.filter(s => ids.includes(s.Id)));
  };
}
booking.get('/appointment/specializations', specializationsFor(MedServiceType.Appointment));
booking.get('/waitlist/positions', specializationsFor(MedServiceType.Waitlist));

booking.get('/consultation/types', (req, res) => {
  req.booking.clinicId = req.query.clinicId;
  const kind = queryEnum(req.query.consultationType);
  res.json(db.consultationTypes.filter(t => (kind === undefined || t.Kind === kind)
    && doctorsWith(MedServiceType.CONSULTATION, req.query.clinicId, t.SpecializationId).length > 0).map(t => pick(t, ['Id', 'Name', 'Price'])));
});

booking.get('/appointment/doctors', (req, res) => res.json(doctorsWith(MedServiceType.Appointment, req.query.clinicId || req.booking.clinicId, req.query.specializationId).map(doctorOut)));
booking.get('/waitlist/doctors', (req, res) => res.json(doctorsWith(MedServiceType.Waitlist, req.booking.clinicId, req.query.specializationId).map(doctorOut)));

// The app passes the chosen consultation's id as the specialization.
booking.get('/consultation/doctors', (req, res) => {
  const type = db.consultationTypes.find(t => t.Id === req.query.specializationId);
  req.booking.consultationTypeId = type && type.Id;
  res.json(doctorsWith(MedServiceType.CONSULTATION, req.booking.clinicId, type ? type.SpecializationId : req.query.specializationId).map(doctorOut));
});

booking.get('/appointment/schedule', (req, res) => res.json(freeSlots(req.query.doctorId, MedServiceType.Appointment, req.query)));
booking.get('/consultation/schedule', (req, res) => res.json(freeSlots(req.query.doctorId, MedServiceType.CONSULTATION, req.query)));
booking.get('/examination/schedule', (req, res) => res.json(freeSlots(req.query.doctorId, MedServiceType.EXAMINATION, req.query)));
booking.get('/doctor-request/schedule', (req, res) => res.json(freeSlots(req.query.doctorId, MedServiceType.DOCTOR_REQUEST, req.query)));

booking.post('/appointment', (req, res) => res.json(serviceOut(bookService(req, MedServiceType.Appointment, req.query.scheduleId, {}))));

// A telemedicine consultation also opens a chat with the doctor and schedules the conference.
booking.post('/consultation', (req, res) => {
  const type = db.consultationTypes.find(t => t.Id === req.booking.consultationTypeId);
  const service = bookService(req, MedServiceType.CONSULTATION, req.query.scheduleId, type ? { Subname: type.Name, Cost: Number(type.Price) } : {});
  const doctor = byId(db.doctors, service.DoctorId, 'Врач');
  const chat = {
    Id: newId(), Type: ChatType.Doctor, Name: [doctor.LastName, doctor.FirstName, doctor.MiddleName].join(' '), Status: ChatStatus.Active,
    Participants: [req.user.Id, doctor.Id], CreateBy: doctor.Id, CreatedDate: now(), Specialization: doctor.Position, Unread: {}, Messages: []
  };
  const consultation = { _id: newId(), ChatId: chat.Id, ConsultationDate: service.ScheduleDate, Status: ConsultationStatus.Scheduled };
  Object.assign(consultation, { ConfUrl: `https://conf.example/c/${consultation._id}`, ConfUrlMobile: `trueconf:${consultation._id}@conf.example` });
  db.chats.push(chat);
  db.consultations.push(consultation);
  toUser(req.user.Id, 'chat:created', chatOut(chat, req.user));
  toUser(req.user.Id, 'consultation:scheduled', consultation);
  res.json(serviceOut(service));
});

booking.post('/doctor-request/init', (req, res) => {
  const request = req.body || {};
  const address = request.Address || {};
  const patient = request.Patient || {};
  const child = patient.BirthdayDate && Date.now() - Date.parse(patient.BirthdayDate) < 18 * 365.25 * 86400000;
  const doctors = db.districts.filter(d => d.City === address.City && (!address.Street || d.Streets.some(s => has(address.Street, s))))
    .flatMap(d => d.DoctorIds).map(id => byId(db.doctors, id, 'Врач')).filter(d => d.Services.includes(MedServiceType.DOCTOR_REQUEST));
  const doctor = doctors.find(d => (d.PositionId === 'spec-pediatrician') === Boolean(child));
  if (!doctor) throw fail(404, 'Адрес не относится ни к одному участку');
  Object.assign(req.booking, { request, doctorId: doctor.Id });
  res.json({ Doctor: doctorOut(doctor) });
});

booking.post('/doctor-request', (req, res) => {
  const request = req.booking.request;
  if (!request) throw fail(400, 'Заявка на вызов врача не начата');
  const slot = byId(slots, (req.body || {}).SlotId, 'Время приёма');
  if (slot.DoctorId !== req.booking.doctorId) throw fail(400, 'Это время другого врача');
  const user = patientOf(req.user, request.Patient || {}) || req.user;
  const a = request.Address || {};
  const address = [a.City, a.Street, a.House && `д. ${a.House}`, a.Housing && `корп. ${a.Housing}`, a.Apartment && `кв. ${a.Apartment}`].filter(Boolean).join(', ');
  req.booking.userId = user.Id;
  const service = bookService(req, MedServiceType.DOCTOR_REQUEST, slot.Id, { Status: MedServiceStatus.UNDER_CONSIDERATION, PayMethod: PayMethodType.OMS, Address: address, Reason: request.Reason });
  res.json(serviceOut(service));
});

booking.post('/examination/init', (req, res) => {
  const patient = req.body || {};
  const own = patientOf(req.user, patient);
  // Another adult, whom none of the holder's records name, is booked by the holder under the names sent.
  Object.assign(req.booking, { userId: (own || req.user).Id, patient: own ? undefined : pick(patient, ['FirstName', 'LastName', 'MiddleName']) });
  req.booking.kind = MedServiceType.EXAMINATION;
  res.json({});
});

booking.get('/examination/services', (req, res) => res.json({
  Services: db.examinationServices.map(s => ({
    Service: { Id: s.Id, Name: s.Name },
    Required: s.Required,
    AvailableProviders: db.clinics.map(c => ({ Clinic: clinicOut(c), Doctors: doctorsWith(MedServiceType.EXAMINATION, c.Id, s.SpecializationId).map(doctorOut) }))
      .filter(p => p.Doctors.length > 0)
  }))
}));

booking.post('/examination', (req, res) => {
  const examination = byId(db.examinationServices, req.query.serviceId, 'Услуга');
  const slot = byId(slots, req.query.scheduleId, 'Время приёма');
  if (slot.DoctorId !== req.query.doctorId) throw fail(400, 'Это время другого врача');
  res.json(serviceOut(bookService(req, MedServiceType.EXAMINATION, slot.Id, { Subname: examination.Name, Patient: req.booking.patient })));
});

// The wished time window comes as dates (StartTimeValue, EndTimeValue) and is kept as HH:mm text.
const hhmm = value => (value ? new Date(value).toTimeString().slice(0, 5) : undefined);
booking.post('/waitlist', (req, res) => {
  const entry = req.body || {};
  const clinic = byId(db.clinics, entry.ClinicId, 'Клиника');
  const doctor = entry.DoctorId ? byId(db.doctors, entry.DoctorId, 'Врач') : null;
  const patient = ownPatient(req.user, req.query.userId);
  const queue = db.services.filter(s => s.Type === MedServiceType.Waitlist && s.ClinicId === clinic.Id && s.SpecializationId === entry.SpecializationId);
  const service = {
    Id: newId(), Type: MedServiceType.Waitlist, Status: MedServiceStatus.UNDER_CONSIDERATION, PayMethod: req.booking.payMethod || PayMethodType.OMS, PatientId: patient.Id,
    CreatedBy: req.user.Id, CreatedDate: now(), LastUpdateDate: now(), ClinicId: clinic.Id, DoctorId: doctor && doctor.Id,
    SpecializationId: entry.SpecializationId, Schedule: entry.ScheduleDate && { ...entry.ScheduleDate, StartTime: hhmm(entry.ScheduleDate.StartTimeValue), EndTime: hhmm(entry.ScheduleDate.EndTimeValue) },
    Phone: entry.Phone, PositionInQueue: queue.length + 1
  };
  db.services.push(service);
  toUser(req.user.Id, 'service:created', serviceOut(service));
  res.json(serviceOut(service));
});

// The staff's side, which the app never calls: a doctor, bot or operator writes in a chat, closes
// it, or moves a consultation or a service on; the app hears of each through the socket.
const staff = express.Router();
app.use('/staff', staff);
const staffOf = chat => chat.Participants.find(p => !db.users.some(u => u.Id === p));

staff.post('/chats/:chatId/messages', (req, res) => {
  const chat = byId(db.chats, req.params.chatId, 'Чат');
  res.json(addMessage(chat, { Id: staffOf(chat) }, pick(req.body || {}, ['Message', 'ConfUrl', 'Consultation', 'Form'])));
});

staff.put('/chats/:chatId/status', (req, res) => {
  const chat = byId(db.chats, req.params.chatId, 'Чат');
  chat.Status = (req.body || {}).Status;
  chat.LastUpdateDate = now();
  for (const userId of chat.Participants) toUser(userId, 'chat:status-updated', { Id: chat.Id, Status: chat.Status });
  res.json({});
});

staff.put('/services/:id/status', (req, res) => {
  const service = byId(db.services, req.params.id, 'Услуга');
  Object.assign(service, { Status: (req.body || {}).Status, LastUpdateDate: now() });
  toUser(service.CreatedBy, 'service:status-updated', serviceOut(service));
  res.json({});
});

// Scheduled, Active and NONE (ended) are told as the consultation's events; every state also as
// the conference's.
staff.put('/consultations/:id/status', (req, res) => {
  const consultation = byId(db.consultations, req.params.id, 'Консультация');
  consultation.Status = (req.body || {}).Status;
  const event = { [ConsultationStatus.NONE]: 'consultation:ended', [ConsultationStatus.Scheduled]: 'consultation:scheduled', [ConsultationStatus.Active]: 'consultation:ongoing' }[consultation.Status];
  for (const userId of byId(db.chats, consultation.ChatId, 'Чат').Participants) {
    if (event) toUser(userId, event, consultation);
    toUser(userId, 'conference:updated', { Conference: consultation.Status });
  }
  res.json({});
});

// Errors: the status and the text that the app shows as is.
app.use((err, req, res, next) => res.status(err.status || 500).type('text/plain').send(err.message));

// The socket: a connection joins its user's room; "join"/"leave" enter and leave a chat's room.
io.on('connection', socket => {
  const sid = socket.handshake.query['connect.sid'] || parseCookies(socket.handshake.headers.cookie)['connect.sid'];
  if (!sessions.has(sid)) return socket.emit('unauthorized:no-session');
  const user = db.users.find(u => u.Id === sessions.get(sid));
  if (!user) return socket.emit('unauthorized:no-user');
  socket.join(['user:' + user.Id, 'sid:' + sid]);
  if (user.AcceptedTerms !== db.app.TermsOfUse.Version) socket.emit('terms-of-use:updated', appOut({ protocol: 'http', get: () => socket.handshake.headers.host }));
  socket.on('join', chatId => {
    const chat = db.chats.find(c => c.Id === chatId && c.Participants.includes(user.Id));
    if (!chat) return;
    socket.join(chat.Id);
    markRead(chat, user);
  });
  socket.on('leave', chatId => socket.leave(chatId));
});

if (secure) secure.listen(Number(process.env.HTTPS_PORT), '127.0.0.1', () => console.log(`Garviza portal stand-in on https://127.0.0.1:${process.env.HTTPS_PORT}/`));
server.listen(port, '127.0.0.1', () => console.log(`Garviza portal stand-in on http://127.0.0.1:${port}/`));
